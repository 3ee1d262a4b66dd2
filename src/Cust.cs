/*
 * Reads customer records and rolls them over at year end through LINQ to SQL. Each call opens its
 * own LINQYearEndDataContext, so no context or tracked entity is shared between calls. GetCustList
 * returns the whole CustomerLists set sorted by customer number. UpdateCustomers moves one
 * customer's current-year balance and sales buckets into the last-year buckets and clears the
 * current ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using NorlaNo;
using NorlaNo.Classes;

namespace NorlaNo
{
    public static class Cust
    {
        public static List<CustomerList> GetCustList()
        {
            try
            {
                using (LINQYearEndDataContext db = new LINQYearEndDataContext())
                {
                    // set our return list 
                    List<CustomerList> lstCustomerList = new List<CustomerList>();

                    // The sort runs in the database query, and ToList reads every row before the
                    // context is disposed, so the list can be enumerated after the using block
                    // ends.
                    lstCustomerList = db.CustomerLists.OrderBy(Customers => Customers.CustomerNumber).ToList<CustomerList>();

                    // return our list
                    return lstCustomerList;
                }
            }
            catch (Exception)
            {                
                // A bare throw rethrows with the original stack trace, so callers see the same
                // exception they would see without the try block.
                throw;
            }

        }

        public static void UpdateCustomers(string _CustNumber)
        {
            using (LINQYearEndDataContext db = new LINQYearEndDataContext())
            {                
                // get our customer given its customer number
                Customer c = db.Customers.Where(x => x.CustomerNumber == _CustNumber).FirstOrDefault();

                // If no customer has this number, c is null and this first assignment throws
                // NullReferenceException, so nothing is submitted. Each of the 13 buckets is
                // copied before the zeroing below; swapping the two blocks would store zeros into
                // last year.
                c.BalanceLast01 = c.BalanceThis01;
                c.BalanceLast02 = c.BalanceThis02;
                c.BalanceLast03 = c.BalanceThis03;
                c.BalanceLast04 = c.BalanceThis04;
                c.BalanceLast05 = c.BalanceThis05;
                c.BalanceLast06 = c.BalanceThis06;
                c.BalanceLast07 = c.BalanceThis07;
                c.BalanceLast08 = c.BalanceThis08;
                c.BalanceLast09 = c.BalanceThis09;
                c.BalanceLast10 = c.BalanceThis10;
                c.BalanceLast11 = c.BalanceThis11;
                c.BalanceLast12 = c.BalanceThis12;
                c.BalanceLast13 = c.BalanceThis13;

                c.BalanceThis01 = 0;
                c.BalanceThis02 = 0;
                c.BalanceThis03 = 0;
                c.BalanceThis04 = 0;
                c.BalanceThis05 = 0;
                c.BalanceThis06 = 0;
                c.BalanceThis07 = 0;
                c.BalanceThis08 = 0;
                c.BalanceThis09 = 0;
                c.BalanceThis10 = 0;
                c.BalanceThis11 = 0;
                c.BalanceThis12 = 0;
                c.BalanceThis13 = 0;

                // Sales follow the same copy-then-clear order as balances, over the same 13
                // buckets.
                c.SalesLast01 = c.SalesThis01;
                c.SalesLast02 = c.SalesThis02;
                c.SalesLast03 = c.SalesThis03;
                c.SalesLast04 = c.SalesThis04;
                c.SalesLast05 = c.SalesThis05;
                c.SalesLast06 = c.SalesThis06;
                c.SalesLast07 = c.SalesThis07;
                c.SalesLast08 = c.SalesThis08;
                c.SalesLast09 = c.SalesThis09;
                c.SalesLast10 = c.SalesThis10;
                c.SalesLast11 = c.SalesThis11;
                c.SalesLast12 = c.SalesThis12;
                c.SalesLast13 = c.SalesThis13;

                c.SalesThis01 = 0;
                c.SalesThis02 = 0;
                c.SalesThis03 = 0;
                c.SalesThis04 = 0;
                c.SalesThis05 = 0;
                c.SalesThis06 = 0;
                c.SalesThis07 = 0;
                c.SalesThis08 = 0;
                c.SalesThis09 = 0;
                c.SalesThis10 = 0;
                c.SalesThis11 = 0;
                c.SalesThis12 = 0;
                c.SalesThis13 = 0;

                // One SubmitChanges writes all 52 field changes for this customer together;
                // nothing reaches the database before it runs.
                db.SubmitChanges();
            }
        }
    }
}
