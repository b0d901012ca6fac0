/*
 * Tracks one audit-trail transaction for a business object's FDT container. saveptr stores the
 * object, and AuditTrailEnable takes the container's audit-trail event sink. The start and end
 * calls then pass the object's system tag to that sink, while a counter records whether a
 * transaction is open.
 */
using System;
using Jigfdt.Fdt100;

namespace FDTInterfaces
{
    public class AuditTrail
    {
        private BOInterface boobj;
        public void saveptr(BOInterface boobjt)
        {
            boobj = boobjt;
        }

        /// <summary>
        /// Open-transaction counter. Start only increments it from 0, so it stays at 0 or 1.
        /// </summary>
        int nTransactionStarted = 0;
        private bool bEnabled = false;
        IDtmAuditTrailEvents auditTrailEvents = null;
        public Boolean AuditTrailDisable()
        {
            if (!bEnabled)
                return false;
            bEnabled = false;
            auditTrailEvents = null;
            nTransactionStarted = 0;
            return true;

        }


        public Boolean AuditTrailEnable()
        {
            // saveptr must run first, since boobj is read here. A null container returns false and
            // leaves auditing disabled.
            auditTrailEvents = (IDtmAuditTrailEvents)boobj.FdtContainer;
            if (auditTrailEvents == null)
                return false;
            bEnabled = true;
            return true;
        }

        public Boolean AuditTrailStartTransaction()
        {
            if (!bEnabled)
                return false;
            // A second start while one is open skips the sink but still returns true through the
            // check below.
            if (nTransactionStarted == 0)
            {
                bool bRet = auditTrailEvents.OnStartTransaction(boobj.strSystemTag);
                if (bRet)
                {
                    nTransactionStarted += 1;
                }
            }
            return nTransactionStarted > 0;
        }
        public Boolean AuditTrailEndTransaction()
        {
            // Disabling resets this counter, so ending after a disable returns false without
            // calling the sink.
            if (nTransactionStarted == 0)
            {
                return false;
            }
            bool bRet = auditTrailEvents.OnEndTransaction(boobj.strSystemTag);
            if (bRet)
            {
                nTransactionStarted -= 1;
            }

            return bRet;
        }
        public Boolean AuditTrailFunctionEvent(string evnt)
        {


            // Reports only whether a transaction is open. Nothing is sent to the sink.
            if (nTransactionStarted == 0)
                return false;

            return true;
        }


    }
}
