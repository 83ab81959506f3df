namespace ArcClientUi.ArcForms
{
   public class FrmUpdateCty : System.Windows.Forms.Form
      {
         private App.Spots.Resources2.Holder holder = new App.Spots.Resources2.Holder();

         public FrmUpdateCty(string url)
         {
            this.holder.label = (string)url;
         }

         protected override void Dispose(bool disposing)
         {
            // Components are disposed only on explicit disposal, not from the finalizer path.
            if (disposing && this.holder.components != null)
            {
               this.holder.components.Dispose();
            }
            // Base disposal runs after the holder's components are released, and runs even when
            // disposing is false or components is null.
            base.Dispose(disposing);
        }
   }
}
