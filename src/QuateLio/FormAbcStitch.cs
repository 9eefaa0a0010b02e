namespace ELREVIK.QuateLio{
/// <summary>
/// The same controls as FormMatchAToB: the band is the crossfade from A to B.
/// </summary>
public class FormAbcStitch : FormMatchAToB{
   public FormAbcStitch(){
      this.Name = "FormAbcStitch";
      this.Text = "Stitching C = A -> B";
   }
}   // end of class FormAbcStitch

}   // end of namespace ELREVIK.QuateLio
