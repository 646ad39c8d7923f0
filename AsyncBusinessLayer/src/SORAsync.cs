/*
 * Exposes special-order operations in two forms: blocking methods that forward straight to one
 * SORSync instance, and Begin/End pairs that run those same methods through an Asynchronizer. Each
 * Begin method wraps this class's own synchronous method in a matching delegate, packs the
 * arguments into an object array and returns the IAsyncResult from Asynchronizer.BeginInvoke. The
 * matching End method casts that result back to AsynchronizerResult, asks its SynchronizeInvoke
 * for the return value and casts it to the operation's type. A caller should pass each End method
 * the IAsyncResult returned by the Begin of the same operation.
 */
namespace AsyncBusinessLayer
{
   using System;
   using System.Web.Services;
   using GarbeVel.ClientDatasets;
   using GarbeVel.ClientInterfaces;
   using AsyncUIHelper;
   using ServiceLocator;


   internal class SORAsync : ISORClientInternal
   {
      /// <summary>
      /// The single back-end object shared by every call on this instance, synchronous or begun
      /// asynchronously, and by the progress event; it is created with this object and no code here
      /// reassigns it.
      /// </summary>
      private SORSync bo = new SORSync();    

      /// <summary>
      /// Stores no handlers of its own: adding or removing passes the handler straight to the
      /// back-end object's event, so subscribers are notified by whatever raises that event there.
      /// </summary>
      public event System.EventHandler StillWorkingOnRequest
      {
         add
         {
            this.bo.StillWorkingOnRequest += value;
         }
         remove
         {
            this.bo.StillWorkingOnRequest -= value;
         }
      }

      #region private delegates
      /// <summary>
      /// Each delegate mirrors the signature of one synchronous method below, so that method can be
      /// handed to the Asynchronizer as a single callable value.
      /// </summary>
      protected delegate bool closeSORByKeyEventHandler(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, TransactionStateWritable tsw);
      protected delegate SpecialOrders createSORByValueEventHandler(object RequestContext, SpecialOrders.SORRow[] NewSOR, TransactionStateWritable tsw);
      protected delegate SpecialOrders getSORByKeyEventHandler(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw);
      protected delegate bool printSORByKeyEventHandler(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, bool CloseSOR, TransactionStateWritable tsw);
      protected delegate SpecialOrders querySORByRefIdEventHandler(object RequestContext, string LookupKey, int MaxRecords, TransactionStateWritable tsw);
      protected delegate SpecialOrders updateSORByValueEventHandler(object RequestContext, SpecialOrders.SORRow[] Changes, TransactionStateWritable tsw);
      protected delegate bool voidSORByKeyEventHandler(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw);
      #endregion

      /// <summary>
      /// The synchronous methods add nothing to the back-end call; the Begin methods bind their
      /// delegates to these wrappers rather than to the back-end object directly.
      /// </summary>
      public SpecialOrders getSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw)
      {
         return this.bo.getSORByKey(RequestContext, LookupKey, tsw);
      }

      public SpecialOrders querySORByRefId(object RequestContext, string LookupKey, int MaxRecords, TransactionStateWritable tsw)
      {
         return this.bo.querySORByRefId(RequestContext, LookupKey, MaxRecords, tsw);
      }

      public SpecialOrders updateSORByValue(object RequestContext, SpecialOrders.SORRow[] Changes, TransactionStateWritable tsw)
      {
         return this.bo.updateSORByValue(RequestContext, Changes, tsw);
      }

      public SpecialOrders createSORByValue(object RequestContext, SpecialOrders.SORRow[] NewSOR, TransactionStateWritable tsw)
      {
         return this.bo.createSORByValue(RequestContext, NewSOR, tsw);
      }

      public bool closeSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, TransactionStateWritable tsw)
      {
         return this.bo.closeSORByKey(RequestContext, LookupKey, PrinterId, tsw);
      }

      public bool voidSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw)
      {
         return this.bo.voidSORByKey(RequestContext, LookupKey, tsw);
      }

      public bool printSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, bool CloseSOR, TransactionStateWritable tsw)
      {
         return this.bo.printSORByKey(RequestContext, LookupKey, PrinterId, CloseSOR, tsw);
      }



      /// <summary>
      /// For example, BeginGetSORByKey(ctx, keys, tsw, cb, st) builds the array {ctx, keys, tsw};
      /// callback and state go to the Asynchronizer constructor instead, so they are not part of
      /// the argument list.
      /// </summary>
      public IAsyncResult BeginGetSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         getSORByKeyEventHandler d = new getSORByKeyEventHandler(this.getSORByKey);
         Asynchronizer asy = new Asynchronizer(callback, state);
         // The array lists arguments in the delegate's parameter order, which for this operation
         // is context, key rows, transaction state.
         return asy.BeginInvoke( d, new object[]{RequestContext, LookupKey, tsw});
      }



      /// <summary>
      /// The cast throws InvalidCastException if ar is not an AsynchronizerResult, so ar should be
      /// the value a Begin method returned; a null return value comes back as a null SpecialOrders.
      /// </summary>
      public SpecialOrders EndGetSORByKey(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (SpecialOrders)aResult.SynchronizeInvoke.EndInvoke(ar);
      }

      public IAsyncResult BeginQuerySORByRefId(object RequestContext, string LookupKey, int MaxRecords, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         querySORByRefIdEventHandler d = new querySORByRefIdEventHandler(this.querySORByRefId);
         Asynchronizer asy = new Asynchronizer(callback, state);
         // MaxRecords is boxed into the array as an int, placed after the lookup string.
         return asy.BeginInvoke( d, new object[]{RequestContext, LookupKey, MaxRecords, tsw});
      }

      public SpecialOrders EndQuerySORByRefId(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (SpecialOrders)aResult.SynchronizeInvoke.EndInvoke(ar);
      }

      public IAsyncResult BeginUpdateSORByValue(object RequestContext, SpecialOrders.SORRow[] Changes, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         updateSORByValueEventHandler d = new updateSORByValueEventHandler(this.updateSORByValue);
         Asynchronizer asy = new Asynchronizer(callback, state);
         return asy.BeginInvoke( d, new object[]{RequestContext, Changes, tsw});
      }

      public SpecialOrders EndUpdateSORByValue(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (SpecialOrders)aResult.SynchronizeInvoke.EndInvoke(ar);
      }

      public IAsyncResult BeginCreateSORByValue(object RequestContext, SpecialOrders.SORRow[] NewSOR, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         createSORByValueEventHandler d = new createSORByValueEventHandler(this.createSORByValue);
         Asynchronizer asy = new Asynchronizer(callback, state);
         return asy.BeginInvoke( d, new object[]{RequestContext, NewSOR, tsw});
      }

      public SpecialOrders EndCreateSORByValue(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (SpecialOrders)aResult.SynchronizeInvoke.EndInvoke(ar);
      }

      public IAsyncResult BeginCloseSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         closeSORByKeyEventHandler d = new closeSORByKeyEventHandler(this.closeSORByKey);
         Asynchronizer asy = new Asynchronizer(callback, state);
         // PrinterId sits between the key rows and tsw, matching the parameter order of
         // closeSORByKeyEventHandler.
         return asy.BeginInvoke( d, new object[]{RequestContext, LookupKey, PrinterId, tsw});
      }

      /// <summary>
      /// Unlike the SpecialOrders casts, the unboxing cast to bool throws NullReferenceException if
      /// EndInvoke yields null instead of a boxed bool.
      /// </summary>
      public bool EndCloseSORByKey(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (bool)aResult.SynchronizeInvoke.EndInvoke(ar);
      }

      public IAsyncResult BeginVoidSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         voidSORByKeyEventHandler d = new voidSORByKeyEventHandler(this.voidSORByKey);
         Asynchronizer asy = new Asynchronizer(callback, state);
         return asy.BeginInvoke( d, new object[]{RequestContext, LookupKey, tsw});
      }

      public bool EndVoidSORByKey(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (bool)aResult.SynchronizeInvoke.EndInvoke(ar);
      }

      public IAsyncResult BeginPrintSORByKey(object RequestContext, SpecialOrders.SORRow[] LookupKey, string PrinterId, bool CloseSOR, TransactionStateWritable tsw, AsyncCallback callback, object state)
      {
         printSORByKeyEventHandler d = new printSORByKeyEventHandler(this.printSORByKey);
         Asynchronizer asy = new Asynchronizer(callback, state);
         // CloseSOR is boxed after PrinterId, giving five arguments in this order: context, key
         // rows, printer, close flag, transaction state.
         return asy.BeginInvoke( d, new object[]{RequestContext, LookupKey, PrinterId, CloseSOR, tsw});
      }

      public bool EndPrintSORByKey(IAsyncResult ar)
      {
         AsynchronizerResult aResult = (AsynchronizerResult)ar;
         return (bool)aResult.SynchronizeInvoke.EndInvoke(ar);
      }



   }
}
