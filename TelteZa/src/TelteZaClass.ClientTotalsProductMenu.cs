/*
 * Builds per-client profit-and-loss summary figures from a DataSet of query results and appends
 * them to that DataSet as a one-row CLIENTTOTAL table. It also lists product menu entries as JSON.
 * BuildSummaryTable reads tables 0, 4 and 5 of the DataSet it is given and adds its table to that
 * same DataSet, so the caller sees the result through the ref argument. getRealFamilymenu returns
 * a query, without running it, that reads the CLIENTTOTAL columns back under report names.
 * getProductdetails calls Initconnection first and queries through oConn only when that call
 * reports OK.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using clientlevel;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Reflection;


namespace TelteZa
{
    public partial class TelteZaClass
    {
        #region Common

        #region BuildSummaryTable

        /// <summary>
        /// Uses table 5 for per-client flags, balances and trade values, table 4 for the rows
        /// behind NetPAndL, and table 0 for sub-broker and brokerage sums. Any exception is caught
        /// and logged, not rethrown, so callers cannot assume CLIENTTOTAL exists afterwards. A
        /// second call on the same DataSet fails when it adds the table name again, and that
        /// failure is only logged.
        /// </summary>
        private void BuildSummaryTable(string lcClientCode, ref System.Data.DataSet lcDataSet)
        {
            try
            {
                System.Data.DataTable dt = null;
                double NetPAndL;
                double averTotalRecords;
                decimal BuyValues;
                decimal SellValues;
                decimal BroValues;
                double Sub_Brk_UnP_AND_L;
                double mUnrealisedPandL;
                double mUnrealisedPandLper;
                double mUnrealisedPandLWH;
                double strAA;
                if (lcDataSet.Tables[5] == null)
                {
                    WriteMessageLog("Error    In Calc_Realized_UnReal_PnL dt3 is null  AT", false);
                    return;
                }
                dt = lcDataSet.Tables[5];
                NetPAndL = 0.00;
                averTotalRecords = 0.00;
                if (dt.Rows.Count > 0)
                {
                    // NetPAndL is summed only when table 5 has rows, and the flags come from its
                    // first row. CdslFlag "1" together with ISGSTYes "1" sums NetTotal, and every
                    // other combination sums NetBrok. With no rows NetPAndL stays 0.
                    if (dt.Rows[0]["CdslFlag"].ToString() == "1")
                    {
                        for (int cnt = 0; cnt <= lcDataSet.Tables[4].Rows.Count - 1; cnt++)
                        {
                            if (dt.Rows[0]["ISGSTYes"].ToString() == "1")
                            {
                                NetPAndL = NetPAndL + Convert.ToDouble(lcDataSet.Tables[4].Rows[cnt]["NetTotal"].ToString());
                            }
                            else
                            {
                                NetPAndL = NetPAndL + Convert.ToDouble(lcDataSet.Tables[4].Rows[cnt]["NetBrok"].ToString());
                            }
                        }
                    }
                    else
                    {
                        for (int cnt = 0; cnt <= lcDataSet.Tables[4].Rows.Count - 1; cnt++)
                        {
                            NetPAndL = NetPAndL + Convert.ToDouble(lcDataSet.Tables[4].Rows[cnt]["NetBrok"].ToString());
                        }
                    }
                }
                BuyValues = new decimal(0.00);
                SellValues = new decimal(0.00);
                BroValues = new decimal(0.00);
                // Each row of table 5 adds one buy, one sell and one brokerage figure, both to its
                // own decimal total and to averTotalRecords. ISGSTYes of row 0 decides which
                // columns are read for every row: "0" reads the Values columns, and anything else
                // reads the Brokerage columns.
                for (int CNT = 0; CNT <= dt.Rows.Count - 1; CNT++)
                {
                    if (dt.Rows[0]["ISGSTYes"].ToString() == "0")
                    {
                        BuyValues = BuyValues + Convert.ToDecimal(dt.Rows[CNT]["BuyValues"].ToString());
                        averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[CNT]["BuyValues"].ToString());
                    }
                    else
                    {
                        BuyValues = BuyValues + Convert.ToDecimal(dt.Rows[CNT]["BuyBrokerage"].ToString());
                        averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[CNT]["BuyBrokerage"].ToString());
                    }
                    if (dt.Rows[0]["ISGSTYes"].ToString() == "0")
                    {
                        SellValues = SellValues + Convert.ToDecimal(dt.Rows[CNT]["SellValues"].ToString());
                        averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[CNT]["SellValues"].ToString());
                    }
                    else
                    {
                        SellValues = SellValues + Convert.ToDecimal(dt.Rows[CNT]["SellBrokerage"].ToString());
                        averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[CNT]["SellBrokerage"].ToString());
                    }
                    if (dt.Rows[0]["ISGSTYes"].ToString() == "0")
                    {
                        BroValues = BroValues + Convert.ToDecimal(dt.Rows[CNT]["BrokValues"].ToString());
                        averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[CNT]["BrokValues"].ToString());
                    }
                    else
                    {
                        BroValues = BroValues + Convert.ToDecimal(dt.Rows[CNT]["TotalBrokerage"].ToString());
                        averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[CNT]["TotalBrokerage"].ToString());
                    }
                }
                // 'Calc  Pandle 

                mUnrealisedPandL = 0.00;
                Sub_Brk_UnP_AND_L = 0.00;

                // Both sums stay 0 when table 0 has no rows, because the row-count checks skip
                // Compute over an empty table.
                if (lcDataSet.Tables[0].Rows.Count > 0)
                {
                    Sub_Brk_UnP_AND_L = Convert.ToDouble(lcDataSet.Tables[0].Compute("SUM(Sub_Brk)", ""));
                }
                double brk_Value = 0;

                if (lcDataSet.Tables[0].Rows.Count > 0)
                {
                    brk_Value = Convert.ToDouble(lcDataSet.Tables[0].Compute("SUM(net_buy_Brok)", ""))
                         + Convert.ToDouble(lcDataSet.Tables[0].Compute("SUM(net_Sell_Brok)", ""));
                }
                // Example: NetPAndL 1000 with BuyValues 300, SellValues 200 and BroValues 100
                // gives mUnrealisedPandL 1000 - 600 = 400.
                mUnrealisedPandL = NetPAndL - Convert.ToDouble(BuyValues + BroValues + SellValues);

                double netpandLX = Math.Round(NetPAndL, 2);

                mUnrealisedPandLper = 0;
                mUnrealisedPandLWH = 0;
                // Sub_Brk as a percentage of the size of the unrealised figure: with Sub_Brk 50
                // and the 400 above, 50 * 100 / 400 = 12.5. A zero unrealised figure yields 0
                // instead of a division.
                if (mUnrealisedPandL != 0.00)
                {
                    mUnrealisedPandLper = Math.Round(Sub_Brk_UnP_AND_L * 100 / Math.Abs(mUnrealisedPandL), 2);
                }
                else
                {
                    mUnrealisedPandLper = 0;
                }
                // The guard tests NetPAndL rounded to two places, so a total such as 0.004 also
                // yields 0. Otherwise the division uses the unrounded value, e.g. 50 * 100 / 1000
                // = 5.
                if (netpandLX != 0.00)
                {
                    mUnrealisedPandLWH = Math.Round(Sub_Brk_UnP_AND_L * 100 / Math.Abs(NetPAndL), 2);
                }
                else
                {
                    mUnrealisedPandLWH = 0;
                }
                if (dt.Rows.Count > 0)
                {
                    {
                        // WithdrawBal from the first row joins averTotalRecords only when it is
                        // not DBNull. It is added after the unrealised figures are computed, so it
                        // changes strAA and REALISEDGST only.
                        if (dt.Rows[0]["WithdrawBal"] != DBNull.Value)
                        {
                            averTotalRecords = averTotalRecords + Convert.ToDouble(dt.Rows[0]["WithdrawBal"].ToString());
                        }
                    }
                }
                strAA = 0.00;
                if (dt.Rows.Count > 0)
                {
                    {
                        // strAA stays 0 when NetPAndL + averTotalRecords is zero. Otherwise the
                        // ledger-based amount is divided by the absolute difference of the two.
                        // Example: LedgerBal 500, brk_Value 60, Sub_Brk 50 and LedgerBalWH 10 give
                        // 500; with NetPAndL 1000 and averTotalRecords 600 the result is 500 / 400
                        // * 100 = 125.
                        if (NetPAndL + averTotalRecords != 0.00)
                        {
                            strAA = (Convert.ToDouble(dt.Rows[0]["LedgerBal"]) + brk_Value - Sub_Brk_UnP_AND_L - Convert.ToDouble(dt.Rows[0]["LedgerBalWH"])) / Math.Abs(NetPAndL - averTotalRecords) * 100;
                        }
                        else
                        {
                            strAA = 0.00;
                        }
                    }
                }
                else
                {
                    {
                        if (NetPAndL + averTotalRecords != 0.00)
                        {
                            strAA = (brk_Value - Sub_Brk_UnP_AND_L) / Math.Abs(NetPAndL - averTotalRecords) * 100;
                        }
                        else
                        {
                            strAA = 0;
                        }
                    }
                }
                if (strAA != 0)
                {
                    strAA = Math.Round(strAA, 2);
                }

                // Adding by name throws if the DataSet already holds CLIENTTOTAL. A failure after
                // this line leaves the table in the DataSet without its row.
                DataTable dtNew = lcDataSet.Tables.Add("CLIENTTOTAL");
                System.Data.DataColumn myDataColumn;
                myDataColumn = dtNew.Columns.Add("CLIENT1");
                lcDataSet.Tables["CLIENTTOTAL"].Columns.Add("REALISED", System.Type.GetType("System.Double"));
                lcDataSet.Tables["CLIENTTOTAL"].Columns.Add("REALISEDGST", System.Type.GetType("System.Double"));
                System.Data.DataColumn myDataColumnc1;
                // MYProductFlag receives 1 when table 5 had rows and 0 otherwise.
                myDataColumnc1 = dtNew.Columns.Add("MYProductFlag", System.Type.GetType("System.Int32"));
                System.Data.DataColumn myDataColumnc;
                System.Data.DataColumn myDataColumnNetPAndL;
                System.Data.DataColumn myDataColumnUnrealized;
                System.Data.DataColumn myDataColumnUnrealizedper;
                System.Data.DataColumn myDataColumnUnrealizedper123;

                myDataColumnc = dtNew.Columns.Add("MFamilyPAndL", System.Type.GetType("System.Double"));
                myDataColumnNetPAndL = dtNew.Columns.Add("MNetPAndL", System.Type.GetType("System.Double"));
                myDataColumnUnrealized = dtNew.Columns.Add("MUnrealizedPAndL", System.Type.GetType("System.Double"));
                myDataColumnUnrealizedper = dtNew.Columns.Add("MUnrealizedPAndLPer", System.Type.GetType("System.Double"));
                dtNew.Columns.Add("MBroValues", System.Type.GetType("System.Double"));
                myDataColumnUnrealizedper123 = dtNew.Columns.Add("MUnrealizedPAndLWH", System.Type.GetType("System.Double"));
                dtNew.Columns.Add("MBuyValues", System.Type.GetType("System.Double"));

                System.Data.DataRowCollection drCollection = dtNew.Rows;
                // Values go into the columns by position, not by name, so each argument lands in
                // the column at the same index in the column list above: REALISED and MNetPAndL
                // get NetPAndL, REALISEDGST gets averTotalRecords, MFamilyPAndL gets strAA, and
                // each unrealised column gets its own figure. Reordering either list changes what
                // every reader of CLIENTTOTAL sees.
                System.Data.DataRow myDataRow = drCollection.Add(lcClientCode, NetPAndL, averTotalRecords, (dt.Rows.Count > 0 ? 1 : 0), strAA, NetPAndL, mUnrealisedPandL, mUnrealisedPandLper, BroValues, mUnrealisedPandLWH, BuyValues);

            }
            catch (System.Exception ex)
            {
                // Message, inner exception, stack trace and client code go to the log as one
                // string, and the method then returns normally.
                WriteMessageLog("Error In Calc_Realized_UnReal_PnL Client Code" + "" + ex.Message.ToString() + "" + "" + Convert.ToString(ex.InnerException) + "" + "" + ex.StackTrace.ToString() + " AT Client Code :" + ""
                                        + lcClientCode + "", false);
            }

        }

        #endregion

        /// <summary>
        /// Returns "OK!" followed by the menu rows as JSON, the fixed disruption message if the
        /// query throws, or an empty string when Initconnection does not report OK.
        /// </summary>
        public string getProductdetails(string lcFirmNumber, string lcFinancialYear, string lcBranchId, string lcDataString)
        {
            string retunvalue = "";
            string Responsestring = "";
            string sqlstr = string.Empty;
            System.Data.DataTable dtable = new System.Data.DataTable();


            retunvalue = Initconnection(lcFirmNumber, lcFinancialYear, lcBranchId, lcDataString);

            // Only the first two characters of the Initconnection result are compared.
            if (retunvalue.Substring(0, 2) == "OK")
            {
                try
                {
                    // Keeps rows whose procedure name starts with SHOW, compared in upper case,
                    // and drops three named procedures and any name containing FIRM. It also
                    // restricts rows to the given firm, whose number has single quotes doubled and
                    // null treated as empty before it enters the text. Rows are ordered by family
                    // menu sequence, then product sequence.
                    sqlstr = "Select * From ld_productmenu A ";
                    sqlstr += "Where UPPER(A.PRODUCTPROCEDURE) like 'SHOW%' ";
                    sqlstr += "And UPPER(A.PRODUCTPROCEDURE) not in ('SHOW_BI_PORTAL','SHOW_REPORT_MENU','SHOW_FUND_TRANSFER') ";
                    sqlstr += "And UPPER(A.PRODUCTPROCEDURE) not like '%FIRM%' AND A.firmnumber='" + (lcFirmNumber ?? "").Replace("'", "''") + "' ";
                    sqlstr += "Order By A.PRODFAMILYMENUSEQNO,A.PRODUCTSEQNO";
                    dtable = oConn.Ld_Datatable(sqlstr);

                    Responsestring = "OK!" + DataTableToJSONWithJSONNet(dtable, null);
                }
                catch (System.Exception ex)
                {
                    Responsestring = "Online trading services has been disrupted. Please try after some time or contact support.";
                    WriteMessageLog(System.Reflection.MethodBase.GetCurrentMethod().Name + "()" + " AT " + ex.Message.ToString(), false);
                    Kill(oConn);
                }
            }
            // Runs whether or not the connection check passed and whether or not the query
            // succeeded.
            Kill(oConn);
            return Responsestring;

        }

        /// <summary>
        /// Returns query text only. It reads the CLIENTTOTAL columns built by BuildSummaryTable
        /// under report names, e.g. MNetPAndL as REALISED and MUnrealizedPAndLWH as
        /// Unrealizedper123, and adds the constant columns RealWithData, UnRealWithData and Sub_Brk
        /// '0'. Renaming a CLIENTTOTAL column needs the same change here.
        /// </summary>
        public string getRealFamilymenu()
        {

            string sqlstr = "Select 'Realized' RealWithData,'Unrealized' UnRealWithData,'0' Sub_Brk,MNetPAndL REALISED,MUnrealizedPAndL UNREALISED,MFamilyPAndL FAMILYPNL,MUnrealizedPAndLPer Unrealizedper,MUnrealizedPAndLWH Unrealizedper123 From CLIENTTOTAL";
            return sqlstr;
        }


        #endregion


    }
}
