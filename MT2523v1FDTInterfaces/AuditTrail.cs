using System;
using System.Xml.Schema;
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

        int nTransactionStarted = 0;
        private bool bEnabled = false;
        IDtmAuditTrailEvents iadtrl = null;
        public Boolean AuditTrailDisable()
        {
            if (!bEnabled)
                return false;
            bEnabled = false;
            iadtrl = null;
            return true;

        }


        public Boolean AuditTrailEnable()
        {
            iadtrl = (IDtmAuditTrailEvents)boobj.FdtContainer;
            if (iadtrl == null)
                return false;
            bEnabled = true;
            return true;
        }

        public Boolean AuditTrailStartTransaction()
        {
            if (!bEnabled)
                return false;
            if (nTransactionStarted == 0)
            {
                bool bRet = iadtrl.OnStartTransaction(boobj.strSystemTag);
                if (bRet)
                {
                    nTransactionStarted += 1;
                }
            }
            return true;
        }
        public Boolean AuditTrailEndTransaction()
        {
            if (nTransactionStarted == 0)
            {
                return false;
            }
            bool bRet = iadtrl.OnEndTransaction(boobj.strSystemTag);
            if (bRet)
            {
                nTransactionStarted -= 1;
            }

            return false;
        }
        public Boolean AuditTrailFunctionEvent(string evnt)
        {


            if (nTransactionStarted == 0)
                return false;

            XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();

            return true;
        }


    }
}
