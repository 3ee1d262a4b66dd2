/*
 * Declares a two-value enum nested in a static partial class; nothing in this class body reads or
 * acts on it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using System.Windows.Forms;
// using NorlaNo.DataLinqDB; (no such namespace; nothing of it is used)
// using NorlaNo.TAccTransactions; (no such namespace; nothing of it is used)
// using NorlaNo.TClientSupplier; (no such namespace; nothing of it is used)
// using NorlaNo.TFixedAssets; (no such namespace; nothing of it is used)
// using NorlaNo.TGenLedgerCodes; (no such namespace; nothing of it is used)
// using NorlaNo.TSupplier; (no such namespace; nothing of it is used)

using MelvinixDataLib;
using MelvinixShared;
using MelvinixInterBranch;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using MelvinixShared.TGenLedgerCodes;
using DuplicateManagement;
using static NorlaNo.Classes.General;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Net.Mail;
using MelvinixPrint;
using MelvinixShared.TClientSupplier;
using MelvinixCommon;
using ProgressBarLibrary;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {


        /// <summary>
        /// No values are given explicitly, so CLNT is 0 and SPLR is 1; reordering them changes any
        /// integer cast or stored from them.
        /// </summary>
        public enum JournalTOption
        {
            CLNT,
            SPLR

        }
    }
}
