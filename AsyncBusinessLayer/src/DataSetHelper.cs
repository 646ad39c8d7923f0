using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace AsyncBusinessLayer
{

	/// <summary>
	/// Row-copy helpers that carry related rows along, plus XSLT-based conversion between service
	/// object arrays and typed datasets.
	/// </summary>
	public class DataSetHelper
	{

		//This static variable caches a copy of every root serializer used by this class:
		private static Hashtable serializers = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// Copies all relations. Equivalent to passing null for RelationsToExclude.
		/// </summary>
		public DataSet CopyRowsAndRelations(DataRow[] rowset,
			DataSet source)
		{
			return this.CopyRowsAndRelations(rowset,source,null);
		}

		public DataSet CopyRowsAndRelations(DataRowCollection rowset,
			DataSet source)
		{
		// Snapshots the collection into an array before the shared array-based copy runs.
		DataRow[] rows = new DataRow[rowset.Count];
		rowset.CopyTo(rows,0);
			return this.CopyRowsAndRelations(rows,source,null);
		}


		/// <summary>
		/// Builds a clone of the source schema holding each live row, its parent rows first and its
		/// child rows after. Each row is committed with AcceptChanges, so the result has no pending
		/// changes. A row whose parent or child import fails is rolled back and omitted.
		/// </summary>
		public DataSet CopyRowsAndRelations(DataRow[] rowset, 			
			DataSet source,
			string[] RelationsToExclude)
		{

			DataSet rc = null;

			rc = source.Clone();
			SortedList existingExclusions = new SortedList();
			if (RelationsToExclude != null)
			{
				foreach (string relname in RelationsToExclude)
				{
					try
					{
						// Relation names not present in the clone are silently ignored. An indexer
						// failure for a name is swallowed too.
						if (rc.Relations[relname] != null)
						{
							existingExclusions.Add(relname, null);
						}
					}
					catch (Exception){}
				}
			}

			foreach(DataRow r in rowset)
			{
				// Rows that are detached or deleted can't be copied, so skip them.
				if (r.RowState == DataRowState.Detached ||
					r.RowState == DataRowState.Deleted)
				{
					continue;
				}

				bool rejected = false;

				//Iterate through the parent relations and add parents first
				foreach (DataRelation p in r.Table.ParentRelations)
				{
					if (!existingExclusions.ContainsKey(p.RelationName))
					{
						foreach (DataRow pr in r.GetParentRows(p))
						{
							try
							{
								// ConstraintException is ignored, so a parent already copied for
								// an earlier row is simply kept.
								rc.Tables[p.ParentTable.TableName].ImportRow(pr);
							}
							catch (DeletedRowInaccessibleException)
							{
								// Does this happen on self referencing tables?  If so
								// we need to delete this row from the newly created dataset
								// and continue processing.
								rc.Tables[p.ParentTable.TableName].RejectChanges();
								rejected = true;
								break;
							}
							catch (ConstraintException){}
						}
					}
					if (rejected) break;
				}
				if (rejected) continue;
            
				try
				{
					//Got to add this row last since you need it in the tables to query on it.
					rc.Tables[r.Table.TableName].ImportRow(r);
				}
				catch (Exception)
				{
					// Will this happen where the row is already in in the dataset being copied to?
					// Yes - put in safety so we don't keep redoing the copy.
					rc.RejectChanges();
					continue;
				}
            
				//Now deal with any children of this row.
				foreach (DataRelation c in r.Table.ChildRelations)
				{

					if (!existingExclusions.ContainsKey(c.RelationName))
					{
						foreach (DataRow cr in r.GetChildRows(c))
						{
							try
							{
								// We don't need rows that are deleted, so just skip
								if (cr.RowState == DataRowState.Deleted) continue;
								rc.Tables[c.ChildTable.TableName].ImportRow(cr);
							}
							// If you have circular self references and delete rows, you
							// can get a DeletedRowInaccessibleException, just go ahead
							// and continue.
							catch(DeletedRowInaccessibleException){}
							catch (Exception)
							{
								rc.RejectChanges();
								rejected = true;
								break;
							}
						}
					}
					if (rejected) break;
				}
				if (rejected) continue;
				// Committing after each row means a later RejectChanges only rolls back that row's
				// own imports. Rows that were copied earlier stay.
				rc.AcceptChanges();
			}

			return rc;

		}

	
		/// <summary>
		/// Does the same as the DataRow[] overload but walks a DataView. Exclusion names are not
		/// checked against the clone, so a duplicate name makes SortedList.Add throw.
		/// </summary>
		public DataSet CopyRowsAndRelations(DataView rowset, 
			DataViewManager source,
			string[] RelationsToExclude)
		{
			DataSet rc = null;
			rc = source.DataSet.Clone();
			SortedList existingExclusions = new SortedList();
			if (RelationsToExclude != null)
			{
				foreach (string relname in RelationsToExclude)
				{
					existingExclusions.Add(relname, null);
				}
			}


			foreach(DataRowView rv in rowset)
			{
				// Rows that are detached or deleted can't be copied, so skip them.
				if (rv.Row.RowState == DataRowState.Detached ||
					rv.Row.RowState == DataRowState.Deleted)
				{
					continue;
				}

				bool rejected = false;

				//Iterate through the parent relations and add parents first
				foreach (DataRelation p in rv.Row.Table.ParentRelations)
				{
					if (!existingExclusions.ContainsKey(p.RelationName))
					{
						foreach (DataRow pr in rv.Row.GetParentRows(p))
						{
							try
							{
								rc.Tables[p.ParentTable.TableName].ImportRow(pr);
							}
							catch(DeletedRowInaccessibleException)
							{
								// Does this happen on self referencing tables?  If so
								// we need to delete this row from the newly created dataset
								// and continue processing.
								rc.Tables[p.ParentTable.TableName].RejectChanges();
								rejected = true;
								break;
							}
							catch (ConstraintException){}
						}
					}
					if (rejected) break;
				}
				if (rejected) continue;
            
				try
				{
					//Got to add this row last since you need it in the tables to query on it.
					rc.Tables[rv.Row.Table.TableName].ImportRow(rv.Row);
				}
				catch (Exception)
				{
					// Will this happen where the row is already in in the dataset being copied to?
					// Yes - put in safety so we don't keep redoing the copy.
					rc.RejectChanges();
					continue;
				}
            
				//Now deal with any children of this row.
				foreach (DataRelation c in rv.Row.Table.ChildRelations)
				{
					if (!existingExclusions.ContainsKey(c.RelationName))
					{
						// Child rows come through CreateChildView, so the child view's default
						// filter applies rather than raw GetChildRows.
						foreach (DataRowView cr in rv.CreateChildView(c))
						{
							try
							{
								// We don't need rows that are deleted, so just skip
								if (cr.Row.RowState == DataRowState.Deleted) continue;
								rc.Tables[c.ChildTable.TableName].ImportRow(cr.Row);
							}
							// If you have circular self references and delete rows, you
							// can get a DeletedRowInaccessibleException, just go ahead
							// and continue.
							catch(DeletedRowInaccessibleException){}
							catch (Exception)
							{
								rc.RejectChanges();
								rejected = true;
								break;
							}
						}
					}
					if (rejected) break;
				}
				if (rejected) continue;
				rc.AcceptChanges();
			}
			return rc;
		}

		/// <summary>
		/// Works like CopyRowsAndRelations but narrows the Parts_PartCustomerPrice relation. Only
		/// child rows with this custid and transtype are copied. Without a custid, that relation is
		/// excluded entirely.
		/// </summary>
		public DataSet CopyPartsRowsAndRelations(GarbeVel.ClientDatasets.Parts.PartRow[] rows, 			
			DataSet ds,
			string custid,
			string transtype,
			string[] RelationsToExclude)
		{

			DataSet rc = null;
			rc = ds.Clone();
			SortedList existingExclusions = new SortedList();
			if (RelationsToExclude != null)
			{
				foreach (string relname in RelationsToExclude)
				{
					try
					{
						if (rc.Relations[relname] != null)
						{
							existingExclusions.Add(relname, null);
						}
					}
					catch(Exception){}
				}
			}

			// Check for the obvious default customer id and transaction type
			if ((custid == null? false : custid.Trim().Length > 0))
			{
				if (transtype == null || transtype.Trim().Length < 1)
				{
					// A customer given without a transaction type matches only rows whose
					// TransactionType is "Unknown".
					transtype = "Unknown";
				}
			}
			else
			{
				if (!existingExclusions.Contains("Parts_PartCustomerPrice"))
					existingExclusions.Add("Parts_PartCustomerPrice", null);
			}

			foreach(DataRow r in rows)
			{
				// Rows that are detached or deleted can't be copied, so skip them.
				if (r.RowState == DataRowState.Detached ||
					r.RowState == DataRowState.Deleted)
				{
					continue;
				}

				bool rejected = false;

				//Iterate through the parent relations and add parents first
				foreach (DataRelation p in r.Table.ParentRelations)
				{
					if (!existingExclusions.ContainsKey(p.RelationName))
					{
						foreach (DataRow pr in r.GetParentRows(p))
						{
							try
							{
								rc.Tables[p.ParentTable.TableName].ImportRow(pr);
							}
							catch (DeletedRowInaccessibleException)
							{
								// Does this happen on self referencing tables?  If so
								// we need to delete this row from the newly created dataset
								// and continue processing.
								rc.Tables[p.ParentTable.TableName].RejectChanges();
								rejected = true;
								break;
							}
							catch (ConstraintException){}
						}
					}
					if (rejected) break;
				}
				if (rejected) continue;
            
				try
				{
					//Got to add this row last since you need it in the tables to query on it.
					rc.Tables[r.Table.TableName].ImportRow(r);
				}
				catch (Exception)
				{
					// Will this happen where the row is already in in the dataset being copied to?
					// Yes - put in safety so we don't keep redoing the copy.
					rc.RejectChanges();
					continue;
				}
            
				//Now deal with any children of this row.
				foreach (DataRelation c in r.Table.ChildRelations)
				{

					if (!existingExclusions.ContainsKey(c.RelationName))
					{

						bool customerrest = c.RelationName == "Parts_PartCustomerPrice";

						foreach (DataRow cr in r.GetChildRows(c))
						{
							try
							{
								// We don't need rows that are deleted, so just skip
								if (cr.RowState == DataRowState.Deleted) continue;

								if (!customerrest)
								{
									rc.Tables[c.ChildTable.TableName].ImportRow(cr);
								}
								else if ((string)cr["CustomerId"]==custid &&
									(string)cr["TransactionType"]==transtype)
								{
									rc.Tables[c.ChildTable.TableName].ImportRow(cr);
								}
 
							}
							// If you have circular self references and delete rows, you
							// can get a DeletedRowInaccessibleException, just go ahead
							// and continue.
							catch(DeletedRowInaccessibleException){}
							catch (Exception)
							{
								rc.RejectChanges();
								rejected = true;
								break;
							}
						}
					}
					if (rejected) break;
				}
				if (rejected) continue;
				rc.AcceptChanges();
			}

			return rc;

		}

		/// <summary>
		/// This method converts an array of objects into a Dataset
		/// of type <paramref name="datasetType"/>. It uses the 
		/// <paramref name ="arrRootElementName"/> as the name of the XML
		/// element to serialize the array into before applying the
		/// generic client transform, with the context and provider ids
		/// acting as global params.
		/// </summary>
		/// <param name="arr">The array of objects to transform.</param>
		/// <param name="arrType">The type of the array being transformed.</param>
		/// <param name="arrRootElementName">The name of the array to serialize to.</param>
		/// <param name="datasetType">The type of dataset that should be returned.</param>
		/// <param name="contextId">The context id of the operation.</param>
		/// <param name="providerId">The id of the provider that generated the data.</param>
		/// <returns>The data serialized to a Dataset.</returns>
		public static object ConvertArrayToDataSet(
			object arr, 
			Type arrType, 
			string arrRootElementName,
			Type datasetType,
			string contextId,
			string providerId)
		{

			return ConvertArrayToDataSet(arr,arrType, arrRootElementName, datasetType,
				contextId, providerId, "AsyncBusinessLayer.Generic2Client.xslt");


		}

		/// <summary>
		/// This method converts an array of objects into a Dataset
		/// of type <paramref name="datasetType"/>. It uses the 
		/// <paramref name ="arrRootElementName"/> as the name of the XML
		/// element to serialize the array into before applying the
		/// <paramref name="transform"/>, with the context and provider ids
		/// acting as global params.
		/// </summary>
		/// <param name="arr">The array of objects to transform.</param>
		/// <param name="arrType">The type of the array being transformed.</param>
		/// <param name="arrRootElementName">The name of the array to serialize to.</param>
		/// <param name="datasetType">The type of dataset that should be returned.</param>
		/// <param name="contextId">The context id of the operation.</param>
		/// <param name="providerId">The id of the provider that generated the data.</param>
		/// <param name="transform">The resource name of the XSLT stylesheet.</param>
		/// <returns>The data serialized to a Dataset.</returns>
		private static object ConvertArrayToDataSet(
			object arr, 
			Type arrType, 
			string arrRootElementName,
			Type datasetType,
			string contextId,
			string providerId,
			string transform)
		{
			DataSet ds = null;

			if (arr == null || arrType == null || 
				arrRootElementName == null || datasetType == null ||
				contextId == null || providerId == null)
			{
				throw new System.ArgumentNullException();
			}

			if (!arrType.IsArray)
			{
				throw new System.ArgumentException("arrType must be an array.","arrType");
			}

			// Only direct subclasses of DataSet are accepted. A type derived from a typed dataset
			// fails this check.
			if (datasetType.BaseType != typeof(System.Data.DataSet))
			{
				throw new System.ArgumentException("datasetType must be derived from System.Data.DataSet.","datasetType");
			}

			// Serialized the array

			XmlSerializer xs = GetSerializer(arrType, arrRootElementName);

			// The typed dataset supplies the schema that ReadXml fills. Columns the transform
			// emits but the schema lacks are ignored by the default ReadXml mode.
			ds = (System.Data.DataSet)Activator.CreateInstance(datasetType);

			XslCompiledTransform xt = new XslCompiledTransform();
				
			// The stylesheet is an embedded resource. A wrong name gives a null stream, and
			// loading then fails.
			using (Stream s = typeof(DataSetHelper).Assembly.GetManifestResourceStream(transform))
			{
				xt.Load(new XPathDocument(s));
			}

			System.Xml.Xsl.XsltArgumentList xta;
			xta = new XsltArgumentList();
			// The stylesheet receives ContextId and ProviderId as global params, so every row
			// carries the key parts used later for lookups.
			xta.AddParam("ContextId","",contextId);
			xta.AddParam("ProviderId","",providerId);
			xta.AddParam("Namespace","","urn:braronor:garbevel:client");

			using (System.IO.MemoryStream ms = new MemoryStream())
			{
				// The serializer comes from the cache, keyed only by type. It therefore keeps
				// whichever root name it was first built with, even when a different
				// arrRootElementName is passed later.
				xs.Serialize(ms, Convert.ChangeType(arr,arrType));
				ms.Seek(0,SeekOrigin.Begin);
			

				// Create an XPath-enabled document from the serialized array
				XPathDocument xp = new XPathDocument(ms);

				MemoryStream xsms1 = new MemoryStream();
				xt.Transform(xp,xta,xsms1);
			
				//Make a new dataset with the same type as the one we have been asked
				//to return and read the xml into it

				xsms1.Seek(0, SeekOrigin.Begin);
				ds.ReadXml(xsms1);
			}
			return ds;
		}

		/// <summary>
		/// Converts a DataSet to an array of objects. This method will use the
		/// XSLT stylesheet AsyncBusinessLayer.GenericFromClient.xslt to unwrap
		/// the XML elements generated by the serialization of the DataSet.
		/// </summary>
		/// <param name="ds">The DataSet to convert.</param>
		/// <param name="arrType">The type of the array to return.</param>
		/// <param name="arrRootElementName">The root element name the XML should get.</param>
		/// <returns>The array of objects created from the serialization of the DataSet.</returns>
		public static object ConvertDataSetToArray(System.Data.DataSet ds, 
			Type arrType, 
			string arrRootElementName)
		{
			return ConvertDataSetToArray(ds, arrType, arrRootElementName, 
				"AsyncBusinessLayer.GenericFromClient.xslt");
		}

		/// <summary>
		/// Converts a DataSet to an array of objects. This method will use the
		/// XSLT stylesheet with the resource name of <paramref name="transform"/>
		/// to unwrap the XML elements generated by the serialization of the DataSet.
		/// </summary>
		/// <param name="ds">The DataSet to convert.</param>
		/// <param name="arrType">The type of the array to return.</param>
		/// <param name="arrRootElementName">The root element name the XML should get.</param>
		/// <param name="transform">The resource name of the XSLT transform to use to 
		/// convert the data.</param>
		/// <returns>The array of objects created from the serialization of the DataSet.</returns>
		public static object ConvertDataSetToArray(System.Data.DataSet ds, 
			Type arrType,
			string arrRootElementName,
			string transform)
		{

			if (transform == null || transform.Length == 0)
			{
				throw new System.ArgumentException("Transform cannot be null or empty string.","transform");
			}

			if (ds == null)
			{
				throw new System.ArgumentNullException("ds","Dataset cannot be null.");
			}

			if (arrType == null)
			{
				throw new System.ArgumentNullException("arrType","Array type cannot be null.");
			}

			if (!arrType.IsArray)
			{
				throw new System.ArgumentException("arrType must be an array.","arrType");
			}

			if (arrRootElementName == null)
			{
				throw new System.ArgumentNullException("arrRootElementName","Root element name cannot be null.");
			}

			object rc = null;

			XmlSerializer xs = GetSerializer(arrType, arrRootElementName);

			XslCompiledTransform xt = new XslCompiledTransform();
				
			using (Stream s = typeof(DataSetHelper).Assembly.GetManifestResourceStream(transform))
			{
				xt.Load(new XPathDocument(s));
			}

			// Dataset write xml
			using (System.IO.MemoryStream ms = new MemoryStream())
			{
				// WriteXml includes current values only, so rows marked deleted are left out of
				// the output.
				ds.WriteXml(ms);
				ms.Seek(0,SeekOrigin.Begin);

				System.Xml.Xsl.XsltArgumentList xta = null;
				// For whacky datasets, root element is probably the
				// dataset name, we need the same value for the xslt.
				// We will know this has occurred if the dataset name
				// ends in XE.
				if (ds.DataSetName.EndsWith("XE"))
				{
					xta = new XsltArgumentList();
					xta.AddParam("RootIn","", ds.DataSetName);
					xta.AddParam("RootOut","", ds.DataSetName.Substring(0,ds.DataSetName.Length-2));
				}
				try
				{
					MemoryStream xsms1 = new MemoryStream();
					// Create an XPath-enabled document from the dataset xml
					XPathDocument xp = new XPathDocument(ms);
					xt.Transform(xp,xta,xsms1);

					xsms1.Position = 0;
					// Deserialize into correct type and return
					rc = xs.Deserialize(xsms1);
				}
				catch(Exception e)
				{
					// A failed transform or deserialize is only traced, and the method returns
					// null. Callers must handle a null result.
					System.Diagnostics.Trace.WriteLine(e.Message);
				}
			}

			return rc;
		}

		public static GarbeVel.ClientDatasets.PartLocations ConvertPartLocateToDataSet(
			GarbeVelServices.PartLocation[] arr, string contextId, string providerId)
		{

			return (GarbeVel.ClientDatasets.PartLocations)
				ConvertArrayToDataSet(arr,arr.GetType(),"PartLocations",
				typeof(GarbeVel.ClientDatasets.PartLocations),contextId, providerId,
				"AsyncBusinessLayer.PartLocate2Client.xslt");
		}

		public static GarbeVel.ClientDatasets.Parts ConvertPartsToDataSet(
			GarbeVelServices.Part[] arr, string contextId, string providerId)
		{

			return (GarbeVel.ClientDatasets.Parts)
				ConvertArrayToDataSet(arr,arr.GetType(),"Parts",
				typeof(GarbeVel.ClientDatasets.Parts),contextId, providerId,
				"AsyncBusinessLayer.Parts2ClientParts.xslt");
		}

		/// <summary>
		/// Caches XmlSerializer instances, because building one generates code and doing it per
		/// call would be costly. The cache key is the type name, and every root is placed in the
		/// fixed namespace.
		/// </summary>
		public static XmlSerializer GetSerializer(Type ObjectType,string RootName)
		{
			XmlSerializer rc;			

			Hashtable _serializers;
			// Check if the cache is thread safe, if not make it thread safe
			// before making the query.
			if (!serializers.IsSynchronized)
			{
				_serializers = Hashtable.Synchronized(serializers);
			}
			else
			{
				_serializers = serializers;			
			}

			if (_serializers.ContainsKey(ObjectType.ToString()))
			{
				rc = (XmlSerializer)_serializers[ObjectType.ToString()];
			}
			else
			{
				XmlRootAttribute r;

				if (RootName == null)
				{
					r = new XmlRootAttribute();
				}
				else
				{
					r = new XmlRootAttribute(RootName);
				}
			
				r.Namespace = "http://velvatix.braronor.com/GarbeVelObjects.xsd";
				rc = new XmlSerializer(ObjectType,r);
				// Cache the serializer for future use. 
				try
				{
					// A concurrent caller may have added the same key first. The duplicate-key
					// exception is ignored, and this caller uses its own serializer.
					_serializers.Add(ObjectType.ToString(), rc);
				}
				catch {}
			}

			return rc;
		}



         /// <summary>
         /// Records the row's change in UpdateAction and ModifiedFields. Tables without both
         /// columns are left untouched. Must run before AcceptChanges, which discards the Original
         /// version it compares against.
         /// </summary>
         public static void AddRowAction(DataRow r)
         {
             // Check that this is a "client object" dataset - we need
             // at least UpdateAction and ModifiedFields columns
             if (!r.Table.Columns.Contains("UpdateAction") || 
                 !r.Table.Columns.Contains("ModifiedFields")) return;

             switch(r.RowState)
             {
                 case DataRowState.Added:
                     r["UpdateAction"] = "add";
                     break;
                 case DataRowState.Modified:
                     System.Text.StringBuilder sb = new System.Text.StringBuilder();
                     if (r.HasVersion(DataRowVersion.Original))
                     {
                         foreach (DataColumn c in r.Table.Columns)
                         {
                             // Object.Equals compares boxed values, so DBNull compared with DBNull
                             // counts as unchanged. Example: changes to Name and Phone give "Name
                             // Phone".
                             if (!r[c,DataRowVersion.Original].Equals(r[c,DataRowVersion.Current]))
                             {
                                 sb.Append(c.ColumnName);
                                 sb.Append(" ");
                             }
                         }
                     }
                     string cols = sb.ToString().Trim();
                     if (cols=="")
                     {
                         // A row marked Modified whose values all equal the originals is treated
                         // as unchanged.
                         r["UpdateAction"] = System.DBNull.Value;
                         r["ModifiedFields"] = System.DBNull.Value;
                     }
                     else
                     {
                         r["UpdateAction"] = "update";
                         r["ModifiedFields"] = cols;
                     }
                     break;
                 default:
                     // Deleted rows throw when their values are read, and that exception is
                     // swallowed, so their markers stay as they were.
                     try
                     {
                         if (!r.IsNull("UpdateAction"))
                         {
                             r["UpdateAction"] = System.DBNull.Value;
                         }
                         if (!r.IsNull("ModifiedFields"))
                         {
                             r["ModifiedFields"] = System.DBNull.Value;
                         }
                     } catch {}
                     break;
             }
         }


	}

}
