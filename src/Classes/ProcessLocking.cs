/*
 * Keeps a single processing-lock row in the year-end database that records which jobs are flagged,
 * by which user and when. CheckForLockedRecord creates the row when the table is empty. After
 * that, UpdateAccountingLocked can set or clear the accounting flag and IsProcessingLocked can
 * read it. Every method uses only the first row returned.
 */
using System;
using System.Linq;

namespace NorlaNo.Classes
{
    public static class ProcessLocking
    {
        public static bool IsProcessingLocked()
        {
            using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
            {
                // With no row at all, FirstOrDefault yields false, so an empty table reads as
                // unlocked.
                bool StatementRun = dbContext.ProcessingLocks.Select(PLocks => (bool)PLocks.AccountingUpdate).FirstOrDefault();
                return StatementRun;

            }
        }
        public static void UpdateAccountingLocked(bool Lock, string ProcessUser)
        {
            try
            {
                using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
                {
                    ProcessingLock Pl = dbContext.ProcessingLocks.FirstOrDefault();
                    // When no row exists nothing is written, so CheckForLockedRecord has to have
                    // run first for the flag to be stored.
                    if (Pl != null)
                    {
                        Pl.AccountingUpdate = Lock;
                        Pl.AccountingUpdateUser = ProcessUser;
                        // The timestamp is set on both locking and unlocking, so it records the
                        // last change rather than when the lock began.
                        Pl.LastAccountingUpdate = DateTime.Now;
                        dbContext.SubmitChanges();
                    }
                }
            }
            catch (Exception)
            {
                // A lock that cannot be set must stop the caller; a failed release must not stop
                // the exit.
                if (Lock) throw;
            }

        }
        public static void CheckForLockedRecord()
        {
            try
            {
                using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
                {
                    ProcessingLock Pl = dbContext.ProcessingLocks.FirstOrDefault();
                    if (Pl == null)
                    {
                        ProcessLocking.InsertProcessingLock();
                    }

                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static void InsertProcessingLock()
        {
            try
            {
                using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
                {
                    // A new row starts with every flag false, every user "NONE" and every
                    // timestamp set to now, meaning nothing is flagged.
                    ProcessingLock Pl = new ProcessingLock();
                    Pl.CustomerRefresh = false;
                    Pl.CustomerRefreshUser = "NONE";
                    Pl.LastCustomerRefresh = DateTime.Now;
                    Pl.SupplierRefresh = false;
                    Pl.SupplierRefreshUser = "NONE";
                    Pl.LastSupplierRefreshDate = DateTime.Now;
                    Pl.StatementRun = false;
                    Pl.StatementRunUser = "NONE";
                    Pl.LastStatementRun = DateTime.Now;
                    Pl.AccountingUpdate = false;
                    Pl.AccountingUpdateUser = "NONE";
                    Pl.LastAccountingUpdate = DateTime.Now;
                    
                    dbContext.ProcessingLocks.InsertOnSubmit(Pl);
                    dbContext.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
