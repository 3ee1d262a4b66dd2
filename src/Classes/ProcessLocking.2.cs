/*
 * Manages a ProcessingLocks table in the year-end database, whose first row flags whether
 * accounting processing is locked, by whom and when. CheckForLockedRecord creates that row when
 * the table is empty. Until it runs, IsProcessingLocked reports unlocked and
 * UpdateAccountingLocked changes nothing. Each method opens and disposes its own data context.
 */
using System;
using System.Linq;

namespace NorlaNo.Classes
{
    public static class ProcessLocking
    {

        public static bool IsProcessingLocked()
        {
            using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
            {

                // Only the first row is read. An empty table yields false through FirstOrDefault,
                // so having no row means not locked.
                return DB.ProcessingLocks.Select(PLocks => (bool)PLocks.AccountingUpdate).FirstOrDefault();
            }
        }

        /// <summary>
        /// Sets or clears the accounting lock and records who set it and when. Nothing happens when
        /// no row exists. An error while setting the lock is passed on to the caller; one while
        /// clearing it is dropped, so an exit is not stopped.
        /// </summary>
        public static void UpdateAccountingLocked(bool Lock, string ProcessUser)
        {
            try
            {
                using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
                {

                    ProcessingLock res = DB.ProcessingLocks.FirstOrDefault();
                    if (res != null)
                    {
                        res.AccountingUpdate = Lock;
                        res.AccountingUpdateUser = ProcessUser;
                        res.LastAccountingUpdate = DateTime.Now;
                        DB.SubmitChanges();
                    }
                }
            }
            catch (Exception)
            {
                if (Lock) throw;
            }
        }

        public static void CheckForLockedRecord()
        {
            try
            {
                using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
                {
                    // A row is inserted only when the table is empty, so repeated calls do not add
                    // further rows.
                    var locks = DB.ProcessingLocks.FirstOrDefault();
                    if (locks == null)
                    {
                        //insert first locking record
                        InsertProcessingLock();
                    }
                }
            }
            catch (Exception)
            {
                // A plain throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        public static void InsertProcessingLock()
        {
            try
            {
                using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
                {
                    // Every flag starts cleared, with user NONE and the current time, so
                    // IsProcessingLocked returns false right after the insert. This method does
                    // not check for an existing row; CheckForLockedRecord makes that check.
                    ProcessingLock locks = new ProcessingLock();
                    locks.CustomerRefresh = false;
                    locks.CustomerRefreshUser = "NONE";
                    locks.LastCustomerRefresh = DateTime.Now;
                    locks.SupplierRefresh = false;
                    locks.SupplierRefreshUser = "NONE";
                    locks.LastSupplierRefreshDate = DateTime.Now;
                    locks.StatementRun = false;
                    locks.StatementRunUser = "NONE";
                    locks.LastStatementRun = DateTime.Now;
                    locks.AccountingUpdate = false;
                    locks.AccountingUpdateUser = "NONE";
                    locks.LastAccountingUpdate = DateTime.Now;

                    DB.ProcessingLocks.InsertOnSubmit(locks);
                    DB.SubmitChanges();

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

}
