/*
 * Builds a lookup DataSet by reflecting over every enum in this assembly: one table per enum,
 * named after it, with one row per member.
 */
using System;
using System.Diagnostics;
using System.Data;

namespace GarbeVel.ClientInterfaces
{
	public class ClientEnums
	{
		public static DataSet GetLookupData()
		{
			DataSet ret = new DataSet("ClientEnums");
			try
			{
				Type[] types = typeof(ClientEnums).Assembly.GetTypes();
				foreach(Type type in types)
				{
					if(type.IsEnum)
					{
						DataTable dt = ret.Tables.Add(type.Name);
						dt.Columns.Add("Value", typeof(string));
						dt.Columns.Add("IntValue", typeof(int));
						dt.Columns.Add("DisplayName", typeof(string));
						dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
						foreach(string name in Enum.GetNames(type))
						{
							object obj = Enum.Parse(type, name);
							dt.Rows.Add(new object[] { name, (int)obj, name });
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.ToString());
				// Any exception, such as two enums sharing a simple name, drops the whole set and
				// returns null.
				ret = null;
			}

			return ret;
		}
	}
}
