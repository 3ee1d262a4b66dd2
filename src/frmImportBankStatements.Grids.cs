/*
 * Keeps the bank statement import form's grids in step with user actions. Picking a mapping in the
 * lookup focuses that mapping's row in the mapping grid. Scrolling either grid stores its top
 * visible row in a form field.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NorlaNo.Properties;
using MelvinixDataAccess;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmImportBankStatements : XtraForm
    {
        private void leMappings_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared lookup gives a null or empty value, and then focus is left unchanged.
            if (leMappings.EditValue != null && leMappings.EditValue.ToString() != String.Empty)
            {
                AccBSMapping ABSM = new AccBSMapping();

                ABSM = MappingList.Where(x => x.ID == (int)leMappings.EditValue).FirstOrDefault();
                // Turns the item's position in the binding source into a grid row handle, which
                // can differ from that position when the view is sorted or grouped.
                int JM = gvMapping.GetRowHandle(bsAccBSMapping.IndexOf(ABSM));
                gvMapping.FocusedRowHandle = JM;
            }
        }

        private void gvBankStatements_TopRowChanged(object sender, EventArgs e)
        {
            this.PrevBSTRindex = gvBankStatements.TopRowIndex;
        }

        private void gvMapping_TopRowChanged(object sender, EventArgs e)
        {
            this.PrevMAPTRindex = gvMapping.TopRowIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whatever the value of disposing, so the base form always does its own cleanup.
            base.Dispose(disposing);
        }
    }
}
