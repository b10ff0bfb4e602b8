namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    /// <summary>
    /// The Check Edit extension
    /// </summary>
    public class CheckEditEx : DevExpress.XtraEditors.CheckEdit
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CheckEditEx() { }

        /// <summary>
        /// previewkey down
        /// </summary>
        /// <param name="e">Key parameter</param>
        protected override void OnPreviewKeyDown(System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // A KeyValue of 13 is the Enter key, so Enter is intercepted here before the editor
            // handles it.
            if (e.KeyValue == 13)
            {
                // Enter is turned into a Tab, so focus moves to the next control in tab order and
                // the checkbox state is not toggled. The base handler is skipped, so
                // PreviewKeyDown subscribers never see Enter.
                ProcessDialogKey(System.Windows.Forms.Keys.Tab);
            }
            else
            {
                // Every key other than Enter goes through the normal DevExpress handling
                // unchanged.
                base.OnPreviewKeyDown(e);
            }
        }
    }
}
