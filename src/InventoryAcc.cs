/*
 * Reads and resets the year-end inventory tables through a LINQ data context. Two read methods
 * return all rows of a table sorted by part number. UpdateInventory rolls one warehouse record
 * into a new year by copying current-year monthly figures into last-year fields and then zeroing
 * the current-year fields. Every method opens its own context, so no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaNo
{
    /// <summary>
    /// Stateless helper, so its methods can be called in any order.
    /// </summary>
    public static class InventoryAcc
    {
        /// <summary>
        /// Returns every row of InventoryWarehouseLists, sorted ascending by PartNumber; an empty
        /// table gives an empty list.
        /// </summary>
        public static List<InventoryWarehouseList> GetInventoryList()
        {
            try
            {
                using (LINQYearEndDataContext Conn = new LINQYearEndDataContext())
                {
                    List<InventoryWarehouseList> Lists = new List<InventoryWarehouseList>();
                    // ToList runs the query inside the using block, so the returned list is
                    // already loaded when the context is disposed.
                    Lists = Conn.InventoryWarehouseLists.OrderBy(InvWH => InvWH.PartNumber).ToList<InventoryWarehouseList>();
                    return Lists;
                }
            }
            catch (Exception)
            {                
                // Rethrows the exception unchanged, keeping its stack trace; callers get the
                // data-access error as is.
                throw;
            }
        }

        /// <summary>
        /// Same as GetInventoryList but reads the full InventoryWarehouses table.
        /// </summary>
        public static List<InventoryWarehouse> GetInventoryListFull()
        {
            try
            {
                LINQYearEndDataContext Conn = new LINQYearEndDataContext();
                List<InventoryWarehouse> Lists = new List<InventoryWarehouse>();
                // The query executes here through ToList, so the caller receives loaded rows
                // rather than a deferred query.
                Lists = Conn.InventoryWarehouses.OrderBy(InvWH => InvWH.PartNumber).ToList<InventoryWarehouse>();
                return Lists;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Year-end rollover for the single row matching both part number and warehouse; changes
        /// are written only by the SubmitChanges call at the end.
        /// </summary>
        public static void UpdateInventory(string _PartNumber, string _Warehouse)
        {
            using (LINQYearEndDataContext Conn = new LINQYearEndDataContext())
            {
                #region Update Per Month
                // If more than one row matches, only the first is changed. If none matches,
                // FirstOrDefault returns null, the next line throws, and nothing is saved.
                InventoryWarehouse Invs = Conn.InventoryWarehouses.Where(x => x.PartNumber == _PartNumber && x.WareHouse == _Warehouse).FirstOrDefault();
                 // Cost fields are cleared for all 13 slots with no copy into a last-year field.
                 Invs.CostThis01 = 0;
                 Invs.CostThis02 = 0;
                 Invs.CostThis03 = 0;
                 Invs.CostThis04 = 0;
                 Invs.CostThis05 = 0;
                 Invs.CostThis06 = 0;
                 Invs.CostThis07 = 0;
                 Invs.CostThis08 = 0;
                 Invs.CostThis09 = 0;
                 Invs.CostThis10 = 0;
                 Invs.CostThis11 = 0;
                 Invs.CostThis12 = 0;
                 Invs.CostThis13 = 0;
                 // Each Last field must be copied before its This field is zeroed, or last year
                 // would receive 0. Example: QtyBuyThis03 = 40 and QtyBuyLast03 = 25 become
                 // QtyBuyLast03 = 40 and QtyBuyThis03 = 0.
                 Invs.QtyBuyLast01 = Invs.QtyBuyThis01;
                 Invs.QtyBuyLast02 = Invs.QtyBuyThis02;
                 Invs.QtyBuyLast03 = Invs.QtyBuyThis03;
                 Invs.QtyBuyLast04 = Invs.QtyBuyThis04;
                 Invs.QtyBuyLast05 = Invs.QtyBuyThis05;
                 Invs.QtyBuyLast06 = Invs.QtyBuyThis06;
                 Invs.QtyBuyLast07 = Invs.QtyBuyThis07;
                 Invs.QtyBuyLast08 = Invs.QtyBuyThis08;
                 Invs.QtyBuyLast09 = Invs.QtyBuyThis09;
                 Invs.QtyBuyLast10 = Invs.QtyBuyThis10;
                 Invs.QtyBuyLast11 = Invs.QtyBuyThis11;
                 Invs.QtyBuyLast12 = Invs.QtyBuyThis12;
                 // Slots 01 to 12 were copied above; slot 13 is zeroed here with no copy.
                 Invs.QtyBuyThis01 = 0;
                 Invs.QtyBuyThis02 = 0;
                 Invs.QtyBuyThis03 = 0;
                 Invs.QtyBuyThis04 = 0;
                 Invs.QtyBuyThis05 = 0;
                 Invs.QtyBuyThis06 = 0;
                 Invs.QtyBuyThis07 = 0;
                 Invs.QtyBuyThis08 = 0;
                 Invs.QtyBuyThis09 = 0;
                 Invs.QtyBuyThis10 = 0;
                 Invs.QtyBuyThis11 = 0;
                 Invs.QtyBuyThis12 = 0;
                 Invs.QtyBuyThis13 = 0;
                 Invs.QtySellLast01 = Invs.QtySellThis01;
                 Invs.QtySellLast02 = Invs.QtySellThis02;
                 Invs.QtySellLast03 = Invs.QtySellThis03;
                 Invs.QtySellLast04 = Invs.QtySellThis04;
                 Invs.QtySellLast05 = Invs.QtySellThis05;
                 Invs.QtySellLast06 = Invs.QtySellThis06;
                 Invs.QtySellLast07 = Invs.QtySellThis07;
                 Invs.QtySellLast08 = Invs.QtySellThis08;
                 Invs.QtySellLast09 = Invs.QtySellThis09;
                 Invs.QtySellLast10 = Invs.QtySellThis10;
                 Invs.QtySellLast11 = Invs.QtySellThis11;
                 Invs.QtySellLast12 = Invs.QtySellThis12;
                 Invs.QtySellThis01 = 0;
                 Invs.QtySellThis02 = 0;
                 Invs.QtySellThis03 = 0;
                 Invs.QtySellThis04 = 0;
                 Invs.QtySellThis05 = 0;
                 Invs.QtySellThis06 = 0;
                 Invs.QtySellThis07 = 0;
                 Invs.QtySellThis08 = 0;
                 Invs.QtySellThis09 = 0;
                 Invs.QtySellThis10 = 0;
                 Invs.QtySellThis11 = 0;
                 Invs.QtySellThis12 = 0;
                 Invs.QtySellThis13 = 0;
                 // Sell amounts are cleared for all 13 slots and, like cost, are not carried into
                 // last-year fields.
                 Invs.AmtSellThis01 = 0;
                 Invs.AmtSellThis02 = 0;
                 Invs.AmtSellThis03 = 0;
                 Invs.AmtSellThis04 = 0;
                 Invs.AmtSellThis05 = 0;
                 Invs.AmtSellThis06 = 0;
                 Invs.AmtSellThis07 = 0;
                 Invs.AmtSellThis08 = 0;
                 Invs.AmtSellThis09 = 0;
                 Invs.AmtSellThis10 = 0;
                 Invs.AmtSellThis11 = 0;
                 Invs.AmtSellThis12 = 0;
                 Invs.AmtSellThis13 = 0;
                 // Received and Sales are copied and cleared for slots 01 to 12 only; no slot 13
                 // is touched for either.
                 Invs.ReceivedLast01 = Invs.ReceivedThis01;
                 Invs.ReceivedLast02 = Invs.ReceivedThis02;
                 Invs.ReceivedLast03 = Invs.ReceivedThis03;
                 Invs.ReceivedLast04 = Invs.ReceivedThis04;
                 Invs.ReceivedLast05 = Invs.ReceivedThis05;
                 Invs.ReceivedLast06 = Invs.ReceivedThis06;
                 Invs.ReceivedLast07 = Invs.ReceivedThis07;
                 Invs.ReceivedLast08 = Invs.ReceivedThis08;
                 Invs.ReceivedLast09 = Invs.ReceivedThis09;
                 Invs.ReceivedLast10 = Invs.ReceivedThis10;
                 Invs.ReceivedLast11 = Invs.ReceivedThis11;
                 Invs.ReceivedLast12 = Invs.ReceivedThis12;
                 Invs.ReceivedThis01 = 0;
                 Invs.ReceivedThis02 = 0;
                 Invs.ReceivedThis03 = 0;
                 Invs.ReceivedThis04 = 0;
                 Invs.ReceivedThis05 = 0;
                 Invs.ReceivedThis06 = 0;
                 Invs.ReceivedThis07 = 0;
                 Invs.ReceivedThis08 = 0;
                 Invs.ReceivedThis09 = 0;
                 Invs.ReceivedThis10 = 0;
                 Invs.ReceivedThis11 = 0;
                 Invs.ReceivedThis12 = 0;
                 // Same copy-then-clear order as the received block. Example: SalesThis12 = 900
                 // becomes SalesLast12 = 900 and SalesThis12 = 0.
                 Invs.SalesLast01 = Invs.SalesThis01;
                 Invs.SalesLast02 = Invs.SalesThis02;
                 Invs.SalesLast03 = Invs.SalesThis03;
                 Invs.SalesLast04 = Invs.SalesThis04;
                 Invs.SalesLast05 = Invs.SalesThis05;
                 Invs.SalesLast06 = Invs.SalesThis06;
                 Invs.SalesLast07 = Invs.SalesThis07;
                 Invs.SalesLast08 = Invs.SalesThis08;
                 Invs.SalesLast09 = Invs.SalesThis09;
                 Invs.SalesLast10 = Invs.SalesThis10;
                 Invs.SalesLast11 = Invs.SalesThis11;
                 Invs.SalesLast12 = Invs.SalesThis12;
                 Invs.SalesThis01 = 0;
                 Invs.SalesThis02 = 0;
                 Invs.SalesThis03 = 0;
                 Invs.SalesThis04 = 0;
                 Invs.SalesThis05 = 0;
                 Invs.SalesThis06 = 0;
                 Invs.SalesThis07 = 0;
                 Invs.SalesThis08 = 0;
                 Invs.SalesThis09 = 0;
                 Invs.SalesThis10 = 0;
                 Invs.SalesThis11 = 0;
                 Invs.SalesThis12 = 0;
                 // Adjustments are cleared for all 13 slots without being carried over.
                 Invs.QtyAdjustThis01 = 0;
                 Invs.QtyAdjustThis02 = 0;
                 Invs.QtyAdjustThis03 = 0;
                 Invs.QtyAdjustThis04 = 0;
                 Invs.QtyAdjustThis05 = 0;
                 Invs.QtyAdjustThis06 = 0;
                 Invs.QtyAdjustThis07 = 0;
                 Invs.QtyAdjustThis08 = 0;
                 Invs.QtyAdjustThis09 = 0;
                 Invs.QtyAdjustThis10 = 0;
                 Invs.QtyAdjustThis11 = 0;
                 Invs.QtyAdjustThis12 = 0;
                 Invs.QtyAdjustThis13 = 0;
                // All the field changes above go to the database together in this one submit; an
                // exception here leaves the stored row unchanged, and the context is disposed
                // either way.
                Conn.SubmitChanges();
                #endregion
            }
        }

    }
}
