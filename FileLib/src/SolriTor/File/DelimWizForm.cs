/*
 * A wizard step for choosing the CSV field delimiter, built on the inherited CSVPreviewWizForm,
 * which supplies CSVConfig, TextEng, the navigation buttons and DisplayPreview. On load it fills
 * in the localized captions, enables Next and copies CSVConfig.Delimiter onto the radio buttons.
 * Each radio click runs SelectDelimiter, which writes the choice into both CSVConfig.Delimiter and
 * _Delimiter and locks or unlocks DelimCharBox, and then the preview is redrawn. While Special is
 * chosen, every edit of DelimCharBox is stored in CSVConfig.SpecialDelimiter and redrawn as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTor.File
{
  public class DelimWizForm : CSVPreviewWizForm
  {
    private CSVDelimiterType _Delimiter;
    private String _FileName;
    
    public String FileName
    {
      get { return _FileName; }
      set { _FileName = value; }
    }
    
    public CSVDelimiterType Delimiter 
    {
      get { return _Delimiter; }
      set { _Delimiter = value; }
    }
    
    ///   
    /// Обновление элементов формы
    /// 
    protected void SetElements()
    {
      // Only Semicolon, Comma and Tab map onto buttons, with ColonRBut standing for Comma. For
      // Special or Unspecified the buttons are left as they are, so a stored Special delimiter
      // does not check SpecialRBut here.
      switch (CSVConfig.Delimiter)
      {
        case CSVDelimiterType.Semicolon:
          SemicolonRBut.Checked = true;
          ColonRBut.Checked = false;
          TABRBut.Checked = false;
          break;
        case CSVDelimiterType.Comma:
          SemicolonRBut.Checked = false;
          ColonRBut.Checked = true;
          TABRBut.Checked = false;
          break;
        case CSVDelimiterType.Tab:
          SemicolonRBut.Checked = false;
          ColonRBut.Checked = false;
          TABRBut.Checked = true;
          break;
        case CSVDelimiterType.Unspecified:
          break;
          case CSVDelimiterType.Special:
          break;
          default:
          break;
      } //switch (CSVConfig.Delimiter)

      // The preview is drawn only while Next is enabled. The Load handler enables Next before
      // calling this, so the first preview appears when the form opens.
      if (NextBut.Enabled)
      {
        DisplayPreview();
      }
    } //private void SetElements()
    
    ///   
    /// Файл с данными выбран
    /// Устанавливаем тип-разделителя и комбинации разделителей
    /// 
    private void SelectDelimiter()
    {
      // The reset matters when no button is checked. Then _Delimiter ends up Unspecified, while
      // CSVConfig.Delimiter keeps its earlier value.
      _Delimiter = CSVDelimiterType.Unspecified;

      if (SemicolonRBut.Checked)
      {
        CSVConfig.Delimiter = _Delimiter = CSVDelimiterType.Semicolon;
        DelimCharBox.Enabled = false;
        DelimCharBox.ReadOnly = true;
      }

      if (ColonRBut.Checked)
      {
        CSVConfig.Delimiter = _Delimiter = CSVDelimiterType.Comma;
        DelimCharBox.Enabled = false;
        DelimCharBox.ReadOnly = true;
      }

      if (TABRBut.Checked)
      {
        CSVConfig.Delimiter = _Delimiter = CSVDelimiterType.Tab;
        DelimCharBox.Enabled = false;
        DelimCharBox.ReadOnly = true;
      }

      // The box text is copied at once so the preview can split on it straight away. For example,
      // if the box holds "|", that becomes SpecialDelimiter. The box is then unlocked so it can be
      // edited.
      if (SpecialRBut.Checked)
      {
        CSVConfig.Delimiter = _Delimiter = CSVDelimiterType.Special;
        CSVConfig.SpecialDelimiter = DelimCharBox.Text;
        DelimCharBox.Enabled = true;
        DelimCharBox.ReadOnly = false;
      }
    } //private void SelectDelimiter()

    ///   
    /// Конструктор
    /// 
    public DelimWizForm() : base()
    {
      InitializeComponent();
    } //public DelimWizForm()

    ///  
    /// Инициализация надписей на форме
    /// 
    private void InitFormTexts()
    {
      // A TextEng that is not a TextEngineSimple makes this cast throw InvalidCastException, so
      // the form would fail while loading.
      groupBox1.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0202"); 
      SpecialRBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0205");
      SemicolonRBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0204");
      ColonRBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0203");
      TABRBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0207");
      this.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0201");
      PreviewLabel.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0105");
      CancelBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0001");
      BackBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0002");
      NextBut.Text = ((LangSupport.TextEngineSimple)TextEng).GetText("FL0003");
    } //private void InitFormTexts()

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelimWizForm));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.TABRBut = new System.Windows.Forms.RadioButton();
      this.DelimCharBox = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.SpecialRBut = new System.Windows.Forms.RadioButton();
      this.SemicolonRBut = new System.Windows.Forms.RadioButton();
      this.ColonRBut = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Size = new System.Drawing.Size(110, 400);
      // 
      // NextBut
      // 
      this.NextBut.Click += new System.EventHandler(this.NextBut_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.TABRBut);
      this.groupBox1.Controls.Add(this.DelimCharBox);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.SpecialRBut);
      this.groupBox1.Controls.Add(this.SemicolonRBut);
      this.groupBox1.Controls.Add(this.ColonRBut);
      this.groupBox1.Location = new System.Drawing.Point(122, 24);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(358, 150);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Select delimiter";
      // 
      // TABRBut
      // 
      this.TABRBut.AutoSize = true;
      this.TABRBut.Location = new System.Drawing.Point(143, 79);
      this.TABRBut.Name = "TABRBut";
      this.TABRBut.Size = new System.Drawing.Size(63, 17);
      this.TABRBut.TabIndex = 5;
      this.TABRBut.TabStop = true;
      this.TABRBut.Text = "TAB (\\t)";
      this.TABRBut.UseVisualStyleBackColor = true;
      this.TABRBut.Click += new System.EventHandler(this.TABRBut_Click);
      // 
      // DelimCharBox
      // 
      this.DelimCharBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.DelimCharBox.Enabled = false;
      this.DelimCharBox.Location = new System.Drawing.Point(215, 109);
      this.DelimCharBox.Name = "DelimCharBox";
      this.DelimCharBox.ReadOnly = true;
      this.DelimCharBox.Size = new System.Drawing.Size(45, 20);
      this.DelimCharBox.TabIndex = 3;
      this.DelimCharBox.TextChanged += new System.EventHandler(this.DelimCharBox_TextChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(205, 109);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(10, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "(";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(260, 109);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(10, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = ")";
      // 
      // SpecialRBut
      // 
      this.SpecialRBut.AutoSize = true;
      this.SpecialRBut.Location = new System.Drawing.Point(143, 109);
      this.SpecialRBut.Name = "SpecialRBut";
      this.SpecialRBut.Size = new System.Drawing.Size(60, 17);
      this.SpecialRBut.TabIndex = 2;
      this.SpecialRBut.TabStop = true;
      this.SpecialRBut.Text = "Special";
      this.SpecialRBut.UseVisualStyleBackColor = true;
      this.SpecialRBut.Click += new System.EventHandler(this.SpecialRBut_Click);
      // 
      // SemicolonRBut
      // 
      this.SemicolonRBut.AutoSize = true;
      this.SemicolonRBut.Location = new System.Drawing.Point(143, 49);
      this.SemicolonRBut.Name = "SemicolonRBut";
      this.SemicolonRBut.Size = new System.Drawing.Size(86, 17);
      this.SemicolonRBut.TabIndex = 1;
      this.SemicolonRBut.TabStop = true;
      this.SemicolonRBut.Text = "Semicolon (;)";
      this.SemicolonRBut.UseVisualStyleBackColor = true;
      this.SemicolonRBut.Click += new System.EventHandler(this.SemicolonRBut_Click);
      // 
      // ColonRBut
      // 
      this.ColonRBut.AutoSize = true;
      this.ColonRBut.Location = new System.Drawing.Point(143, 19);
      this.ColonRBut.Name = "ColonRBut";
      this.ColonRBut.Size = new System.Drawing.Size(72, 17);
      this.ColonRBut.TabIndex = 0;
      this.ColonRBut.TabStop = true;
      this.ColonRBut.Text = "Comma (,)";
      this.ColonRBut.UseVisualStyleBackColor = true;
      this.ColonRBut.Click += new System.EventHandler(this.ColonRBut_Click);
      // 
      // DelimWizForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(492, 398);
      this.Controls.Add(this.groupBox1);
      this.Name = "DelimWizForm";
      this.Text = "Configuration of CSV File (1/3)";
      this.Load += new System.EventHandler(this.DelimWizForm_Load);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.PreviewLabel, 0);
      this.Controls.SetChildIndex(this.pictureBox1, 0);
      this.Controls.SetChildIndex(this.CancelBut, 0);
      this.Controls.SetChildIndex(this.BackBut, 0);
      this.Controls.SetChildIndex(this.NextBut, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    ///  
    /// Событие - загрузка формы
    /// 
    private void DelimWizForm_Load(object sender, EventArgs e)
    {
      InitFormTexts();                          // инициализация подписей на форме

      // Next must be enabled before SetElements, or SetElements would skip its DisplayPreview
      // call.
      NextBut.Enabled = true;
      SetElements();                            // установка полей
    } //private void DelimWizForm_Load(object sender, EventArgs e)


    private void ColonRBut_Click(object sender, EventArgs e)
    {
      SelectDelimiter();
      DisplayPreview();
    } //private void ColonRBut_Click(object sender, EventArgs e)

    private void SemicolonRBut_Click(object sender, EventArgs e)
    {
      SelectDelimiter();
      DisplayPreview();
    } //private void SemicolonRBut_Click(object sender, EventArgs e)

    private void SpecialRBut_Click(object sender, EventArgs e)
    {
      SelectDelimiter();
      DisplayPreview();
    } //private void SpecialRBut_Click(object sender, EventArgs e)

    private void NextBut_Click(object sender, EventArgs e)
    {
      if (SpecialRBut.Checked)
      {
        // This repeats what DelimCharBox_TextChanged already stores on every edit. It only makes
        // sure the last text is kept when leaving the step with Special chosen.
        CSVConfig.SpecialDelimiter = DelimCharBox.Text;
      }
    } //private void NextBut_Click(object sender, EventArgs e)

    private void DelimCharBox_TextChanged(object sender, EventArgs e)
    {
      // TextChanged also fires when code sets Text, so filling the public DelimCharBox from
      // outside updates the configuration too.
      CSVConfig.SpecialDelimiter = DelimCharBox.Text;
      DisplayPreview();
    } //private void DelimCharBox_TextChanged(object sender, EventArgs e)

    private void TABRBut_Click(object sender, EventArgs e)
    {
      SelectDelimiter();
      DisplayPreview();
    }

    private RadioButton SemicolonRBut;
    private RadioButton ColonRBut;
    public TextBox DelimCharBox;

    private Label label1;
    private RadioButton SpecialRBut;
    private Label label2;
    private RadioButton TABRBut;
    private GroupBox groupBox1;
  } //public class DelimWizForm : CSVPreviewWizForm
} //namespace SolriTor.File
