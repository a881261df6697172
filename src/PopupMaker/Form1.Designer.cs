namespace popupmaker
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.ColorDialog _ColorDialog1;

        internal virtual global::System.Windows.Forms.ColorDialog ColorDialog1
        {
            get
            {
                return _ColorDialog1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColorDialog1 = value;
            }
        }

        private global::System.Windows.Forms.TextBox _TextBox1;

        internal virtual global::System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        private global::System.Windows.Forms.TextBox _TextBox2;

        internal virtual global::System.Windows.Forms.TextBox TextBox2
        {
            get
            {
                return _TextBox2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
            }
        }

        private global::System.Windows.Forms.Button _Button1;

        internal virtual global::System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = Button1_Click;
                var withBlock = _Button1;
                if (withBlock is object)
                {
                    withBlock.Click -= value_Click;
                }

                _Button1 = value;
                withBlock = _Button1;
                if (withBlock is object)
                {
                    withBlock.Click += value_Click;
                }
            }
        }
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ColorDialog1 = new global::System.Windows.Forms.ColorDialog();
            TextBox1 = new global::System.Windows.Forms.TextBox();
            TextBox2 = new global::System.Windows.Forms.TextBox();
            Button1 = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.BackColor = global::System.Drawing.Color.MediumAquamarine;
            TextBox1.Location = new global::System.Drawing.Point(29, 34);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new global::System.Drawing.Size(525, 22);
            TextBox1.TabIndex = 0;
            // 
            // TextBox2
            // 
            TextBox2.BackColor = global::System.Drawing.Color.Cyan;
            TextBox2.Location = new global::System.Drawing.Point(29, 90);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new global::System.Drawing.Size(525, 22);
            TextBox2.TabIndex = 1;
            // 
            // Button1
            // 
            Button1.BackColor = global::System.Drawing.Color.DarkViolet;
            Button1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
            Button1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 16.2f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Button1.Location = new global::System.Drawing.Point(174, 160);
            Button1.Name = "Button1";
            Button1.Size = new global::System.Drawing.Size(227, 78);
            Button1.TabIndex = 2;
            Button1.Text = "show message";
            Button1.UseVisualStyleBackColor = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            BackColor = global::System.Drawing.Color.Crimson;
            ClientSize = new global::System.Drawing.Size(605, 259);
            Controls.Add(Button1);
            Controls.Add(TextBox2);
            Controls.Add(TextBox1);
            Name = "Form1";
            Text = "popup maker";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
