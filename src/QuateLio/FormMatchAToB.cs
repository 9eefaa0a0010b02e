/*
 * Small always-on-top tool window with four public inputs for a frequency band: the centre (10 to
 * 96000 Hz in steps of 10, starting at 500), the length (0.1 to 10 octaves with one decimal,
 * starting at 1), a match-phase box, and Reset A and Update buttons. Closing the window only hides
 * it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace ELREVIK.QuateLio{
/// <summary>
/// Centre frequency, length in octaves and match phase of a band around the centre; the owner
/// joins the buttons and controls to its handlers. Also the base of FormAbcStitch.
/// </summary>
public class FormMatchAToB : Form{
   public NumericUpDown centerUpDown;
   public NumericUpDown lengthUpDown;
   public CheckBox matchPhaseCheckBox;
   public Button updateButton;
   public Button resetAButton;
   private Label label1;
   private Label label2;
   private Label label3;
   private Label label4;

   public FormMatchAToB(){
      InitializeComponent();
   }

   /// <summary>
   /// In the decimal arrays, 65536 in the last element is a scale of 1, so {1,0,0,65536} means 0.1.
   /// </summary>
   private void InitializeComponent(){
      this.centerUpDown = new NumericUpDown();
      this.lengthUpDown = new NumericUpDown();
      this.matchPhaseCheckBox = new CheckBox();
      this.updateButton = new Button();
      this.resetAButton = new Button();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.label4 = new Label();
      ((ISupportInitialize) (this.centerUpDown)).BeginInit();
      ((ISupportInitialize) (this.lengthUpDown)).BeginInit();
      this.SuspendLayout();
      this.label1.AutoSize = true;
      this.label1.Location = new Point(9, 16);
      this.label1.Text = "Center:";
      this.centerUpDown.Increment = new Decimal(new int[] {10, 0, 0, 0});
      this.centerUpDown.Location = new Point(72, 14);
      this.centerUpDown.Minimum = new Decimal(new int[] {10, 0, 0, 0});
      this.centerUpDown.Maximum = new Decimal(new int[] {96000, 0, 0, 0});
      this.centerUpDown.Name = "centerUpDown";
      this.centerUpDown.Size = new Size(65, 20);
      this.centerUpDown.TabIndex = 0;
      this.centerUpDown.Value = new Decimal(new int[] {500, 0, 0, 0});
      this.label2.AutoSize = true;
      this.label2.Location = new Point(140, 16);
      this.label2.Text = "Hz";
      this.label3.AutoSize = true;
      this.label3.Location = new Point(9, 42);
      this.label3.Text = "Length:";
      this.lengthUpDown.DecimalPlaces = 1;
      this.lengthUpDown.Increment = new Decimal(new int[] {1, 0, 0, 65536});
      this.lengthUpDown.Location = new Point(72, 40);
      this.lengthUpDown.Minimum = new Decimal(new int[] {1, 0, 0, 65536});
      this.lengthUpDown.Maximum = new Decimal(new int[] {10, 0, 0, 0});
      this.lengthUpDown.Name = "lengthUpDown";
      this.lengthUpDown.Size = new Size(65, 20);
      this.lengthUpDown.TabIndex = 1;
      this.lengthUpDown.Value = new Decimal(new int[] {1, 0, 0, 0});
      this.label4.AutoSize = true;
      this.label4.Location = new Point(140, 42);
      this.label4.Text = "octaves";
      this.matchPhaseCheckBox.AutoSize = true;
      this.matchPhaseCheckBox.Location = new Point(12, 68);
      this.matchPhaseCheckBox.Name = "matchPhaseCheckBox";
      this.matchPhaseCheckBox.TabIndex = 2;
      this.matchPhaseCheckBox.Text = "Match phase";
      this.matchPhaseCheckBox.UseVisualStyleBackColor = true;
      this.resetAButton.Location = new Point(12, 96);
      this.resetAButton.Name = "resetAButton";
      this.resetAButton.Size = new Size(66, 23);
      this.resetAButton.TabIndex = 3;
      this.resetAButton.Text = "Reset A";
      this.resetAButton.UseVisualStyleBackColor = true;
      this.updateButton.Location = new Point(112, 96);
      this.updateButton.Name = "updateButton";
      this.updateButton.Size = new Size(83, 23);
      this.updateButton.TabIndex = 4;
      this.updateButton.Text = "&Update";
      this.updateButton.UseVisualStyleBackColor = true;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(207, 127);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.centerUpDown);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.lengthUpDown);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.matchPhaseCheckBox);
      this.Controls.Add(this.resetAButton);
      this.Controls.Add(this.updateButton);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "FormMatchAToB";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Match A -> B";
      this.TopMost = true;
      this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
      ((ISupportInitialize) (this.centerUpDown)).EndInit();
      ((ISupportInitialize) (this.lengthUpDown)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
   }

   private void Form_FormClosing(object sender, FormClosingEventArgs e){
      // The user's closing only hides, so the form and its values live on for the next showing;
      // an exit or a shutdown closes it.
      e.Cancel = e.CloseReason == CloseReason.UserClosing;
      this.Hide();
   }
}   // end of class FormMatchAToB

}   // end of namespace ELREVIK.QuateLio
