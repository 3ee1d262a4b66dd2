/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): InventoryDLLINQ,
 * its stock-item lookups over the Inventory table and the received goods (GRVHeader, GRVLine).
 * Costs are the received prices of GRV lines.
 */
using System;
using System.Data;
using System.Linq;

namespace MelvinixDataLib
{
    public static class InventoryDLLINQ
    {
        /// <summary>True when the item is marked NonStockItem (a service), false for stock or unknown items.</summary>
        public static bool IsNonStockInvItem(string PartNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Inventories.Any(x => x.PartNumber == PartNumber && x.NonStockItem == true);
            }
        }

        /// <summary>
        /// Average received cost over every GRV line of the item, weighted by quantity; an item
        /// never received costs its LastReceivedCost (0 when unknown).
        /// </summary>
        public static double GetItemWeightedCost(string PartNumber)
        {
            DataTable t = Db.Select("SELECT SUM(Qty * Price) AS Cost, SUM(Qty) AS Qty FROM GRVLine WHERE PartNumber = @p0", PartNumber);
            double qty = t.Rows[0]["Qty"] == DBNull.Value ? 0 : Convert.ToDouble(t.Rows[0]["Qty"]);
            if (qty > 0)
                return Convert.ToDouble(t.Rows[0]["Cost"]) / qty;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Inventories.Where(x => x.PartNumber == PartNumber).Select(x => x.LastReceivedCost).FirstOrDefault() ?? 0;
            }
        }

        /// <summary>
        /// Unit cost of Qty units of the item as sold on ClosedDate: the average price of the
        /// latest Qty units received on or before that day, newest receipt first. NaN when none
        /// were received by then (or Qty is 0).
        /// </summary>
        public static double GetItemActualCostInvQty(string PartNumber, double Qty, DateTime ClosedDate)
        {
            DataTable t = Db.Select("SELECT l.Qty, l.Price FROM GRVLine l JOIN GRVHeader h ON h.GRVNumber = l.GRVNumber " +
                "WHERE l.PartNumber = @p0 AND h.DeliveryDate <= @p1 AND l.Qty > 0 ORDER BY h.DeliveryDate DESC, l.GLineID DESC", PartNumber, ClosedDate);
            double taken = 0, cost = 0;
            foreach (DataRow r in t.Rows)
            {
                if (taken >= Qty)
                    break;
                double q = Math.Min(Convert.ToDouble(r["Qty"]), Qty - taken);
                taken += q;
                cost += q * Convert.ToDouble(r["Price"]);
            }
            return cost / taken;
        }
    }
}
