/*
 * Always-on-top tool window for a closed-box model. It holds Qtc (0.2 to 5 in steps of 0.01,
 * starting at 0.707) and fb (1 to 2000 Hz, starting at 50). It also has a fit range of two boxes,
 * 20 to 200 Hz at the start, with Fit A and Fit B buttons, plus an Auto box and Update. In the
 * decimal arrays, 196608 is a scale of 3, so {707,0,0,196608} means 0.707.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace ELREVIK.QuateLio{
/// <summary>
/// Closed-box simulation: Qtc, fb, the fit range and the buttons; the owner joins them to its handler.
/// </summary>
public class FormQBox : Form{
   public Button updateButton;
   public Button fitAButton;
   public Button fitBButton;
   public CheckBox autoCheckBox;
   public NumericUpDown range0UpDown;
   public NumericUpDown range1UpDown;
   public NumericUpDown qtcUpDown;
   public NumericUpDown fbUpDown;
   private GroupBox groupBox1;
   private GroupBox groupBox2;
   private Label label1;
   private Label label2;
   private Label label3;
   private Label label4;
   private Label label5;

   public FormQBox(){
      InitializeComponent();
   }

   private void InitializeComponent(){
      this.updateButton = new Button();
      this.fitAButton = new Button();
      this.fitBButton = new Button();
      this.autoCheckBox = new CheckBox();
      this.range0UpDown = new NumericUpDown();
      this.range1UpDown = new NumericUpDown();
      this.qtcUpDown = new NumericUpDown();
      this.fbUpDown = new NumericUpDown();
      this.groupBox1 = new GroupBox();
      this.groupBox2 = new GroupBox();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.label4 = new Label();
      this.label5 = new Label();
      ((ISupportInitialize) (this.range0UpDown)).BeginInit();
      ((ISupportInitialize) (this.range1UpDown)).BeginInit();
      ((ISupportInitialize) (this.qtcUpDown)).BeginInit();
      ((ISupportInitialize) (this.fbUpDown)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.qtcUpDown);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.fbUpDown);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Location = new Point(3, 3);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(231, 46);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Closed box";
      this.label1.AutoSize = true;
      this.label1.Location = new Point(9, 20);
      this.label1.Text = "Qtc:";
      this.qtcUpDown.DecimalPlaces = 3;
      this.qtcUpDown.Increment = new Decimal(new int[] {1, 0, 0, 131072});
      this.qtcUpDown.Location = new Point(40, 18);
      this.qtcUpDown.Minimum = new Decimal(new int[] {2, 0, 0, 65536});
      this.qtcUpDown.Maximum = new Decimal(new int[] {5, 0, 0, 0});
      this.qtcUpDown.Name = "qtcUpDown";
      this.qtcUpDown.Size = new Size(55, 20);
      this.qtcUpDown.TabIndex = 0;
      this.qtcUpDown.Value = new Decimal(new int[] {707, 0, 0, 196608});
      this.label2.AutoSize = true;
      this.label2.Location = new Point(110, 20);
      this.label2.Text = "fb:";
      this.fbUpDown.DecimalPlaces = 1;
      this.fbUpDown.Location = new Point(132, 18);
      this.fbUpDown.Minimum = new Decimal(new int[] {1, 0, 0, 0});
      this.fbUpDown.Maximum = new Decimal(new int[] {2000, 0, 0, 0});
      this.fbUpDown.Name = "fbUpDown";
      this.fbUpDown.Size = new Size(65, 20);
      this.fbUpDown.TabIndex = 1;
      this.fbUpDown.Value = new Decimal(new int[] {50, 0, 0, 0});
      this.label3.AutoSize = true;
      this.label3.Location = new Point(200, 20);
      this.label3.Text = "Hz";
      this.groupBox2.Controls.Add(this.range0UpDown);
      this.groupBox2.Controls.Add(this.label4);
      this.groupBox2.Controls.Add(this.range1UpDown);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.fitAButton);
      this.groupBox2.Controls.Add(this.fitBButton);
      this.groupBox2.Location = new Point(3, 55);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new Size(231, 76);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Fit range";
      this.range0UpDown.Location = new Point(12, 18);
      this.range0UpDown.Minimum = new Decimal(new int[] {1, 0, 0, 0});
      this.range0UpDown.Maximum = new Decimal(new int[] {20000, 0, 0, 0});
      this.range0UpDown.Name = "range0UpDown";
      this.range0UpDown.Size = new Size(65, 20);
      this.range0UpDown.TabIndex = 0;
      this.range0UpDown.Value = new Decimal(new int[] {20, 0, 0, 0});
      this.label4.AutoSize = true;
      this.label4.Location = new Point(84, 20);
      this.label4.Text = "to";
      this.range1UpDown.Location = new Point(106, 18);
      this.range1UpDown.Minimum = new Decimal(new int[] {1, 0, 0, 0});
      this.range1UpDown.Maximum = new Decimal(new int[] {20000, 0, 0, 0});
      this.range1UpDown.Name = "range1UpDown";
      this.range1UpDown.Size = new Size(65, 20);
      this.range1UpDown.TabIndex = 1;
      this.range1UpDown.Value = new Decimal(new int[] {200, 0, 0, 0});
      this.label5.AutoSize = true;
      this.label5.Location = new Point(174, 20);
      this.label5.Text = "Hz";
      this.fitAButton.Location = new Point(12, 45);
      this.fitAButton.Name = "fitAButton";
      this.fitAButton.Size = new Size(65, 23);
      this.fitAButton.TabIndex = 2;
      this.fitAButton.Text = "Fit A";
      this.fitAButton.UseVisualStyleBackColor = true;
      this.fitBButton.Location = new Point(106, 45);
      this.fitBButton.Name = "fitBButton";
      this.fitBButton.Size = new Size(65, 23);
      this.fitBButton.TabIndex = 3;
      this.fitBButton.Text = "Fit B";
      this.fitBButton.UseVisualStyleBackColor = true;
      this.autoCheckBox.AutoSize = true;
      this.autoCheckBox.Location = new Point(15, 141);
      this.autoCheckBox.Name = "autoCheckBox";
      this.autoCheckBox.TabIndex = 2;
      this.autoCheckBox.Text = "Auto";
      this.autoCheckBox.UseVisualStyleBackColor = true;
      this.updateButton.Location = new Point(151, 137);
      this.updateButton.Name = "updateButton";
      this.updateButton.Size = new Size(83, 23);
      this.updateButton.TabIndex = 3;
      this.updateButton.Text = "&Update";
      this.updateButton.UseVisualStyleBackColor = true;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(237, 166);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.autoCheckBox);
      this.Controls.Add(this.updateButton);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "FormQBox";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "QBox Simulation (Slot C)";
      this.TopMost = true;
      this.FormClosing += new FormClosingEventHandler(this.FormQBox_FormClosing);
      ((ISupportInitialize) (this.range0UpDown)).EndInit();
      ((ISupportInitialize) (this.range1UpDown)).EndInit();
      ((ISupportInitialize) (this.qtcUpDown)).EndInit();
      ((ISupportInitialize) (this.fbUpDown)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
   }

   private void FormQBox_FormClosing(object sender, FormClosingEventArgs e){
      // The user's closing only hides: MainCtrl shows the same form again. An exit or a
      // shutdown closes it.
      e.Cancel = e.CloseReason == CloseReason.UserClosing;
      this.Hide();
   }
}   // end of class FormQBox

}   // end of namespace ELREVIK.QuateLio
