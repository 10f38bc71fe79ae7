namespace Accounting
{
    partial class pnlProizvod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlProizvod));
            this.m_grpFirmaProperties = new System.Windows.Forms.GroupBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.dropBtnTarifa = new evveVio.Controls.DropDownButton();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.dropBtnEdMerka = new evveVio.Controls.DropDownButton();
            this.dropBtnProizvod = new evveVio.Controls.DropDownButton();
            this.lblAvtKolicina = new System.Windows.Forms.Label();
            this.txtPlatenDanok = new Accounting.txtControl();
            this.txtProdCena = new txtNumericControl();
            this.lblProdCena = new System.Windows.Forms.Label();
            this.lblTarifaProcent = new System.Windows.Forms.Label();
            this.lblEdmerkaIme = new System.Windows.Forms.Label();
            this.lblEdmerka = new System.Windows.Forms.Label();
            this.lblPlatenDanok = new System.Windows.Forms.Label();
            this.lblProizvodBarkod = new System.Windows.Forms.Label();
            this.txtProizvodBarkod = new Accounting.txtControl();
            this.lblTarifa = new System.Windows.Forms.Label();
            this.lblProizvodIme = new System.Windows.Forms.Label();
            this.lblProizvodSifra = new System.Windows.Forms.Label();
            this.txtProizvodSifra = new Accounting.txtControl();
            this.txtProizvodIme = new Accounting.txtControl();
            this.txtEdmerka = new Accounting.txtControl();
            this.txtTarifa = new Accounting.txtControl();
            this.txtAvtKolicina = new Accounting.txtControl();
            this.pnlAddCtrl = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.pnlAddAllEdMerki = new System.Windows.Forms.Panel();
            this.pnlAddAllTarifi = new System.Windows.Forms.Panel();
            this.lblDomasenProizvod = new System.Windows.Forms.Label();
            this.txtDomasenProizvod = new Accounting.txtControl();
            this.m_grpFirmaProperties.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpFirmaProperties
            // 
            this.m_grpFirmaProperties.Controls.Add(this.lblDomasenProizvod);
            this.m_grpFirmaProperties.Controls.Add(this.txtDomasenProizvod);
            this.m_grpFirmaProperties.Controls.Add(this.btnNew);
            this.m_grpFirmaProperties.Controls.Add(this.dropBtnTarifa);
            this.m_grpFirmaProperties.Controls.Add(this.dropBtnEdMerka);
            this.m_grpFirmaProperties.Controls.Add(this.dropBtnProizvod);
            this.m_grpFirmaProperties.Controls.Add(this.lblAvtKolicina);
            this.m_grpFirmaProperties.Controls.Add(this.txtPlatenDanok);
            this.m_grpFirmaProperties.Controls.Add(this.txtProdCena);
            this.m_grpFirmaProperties.Controls.Add(this.lblProdCena);
            this.m_grpFirmaProperties.Controls.Add(this.lblTarifaProcent);
            this.m_grpFirmaProperties.Controls.Add(this.lblEdmerkaIme);
            this.m_grpFirmaProperties.Controls.Add(this.lblEdmerka);
            this.m_grpFirmaProperties.Controls.Add(this.lblPlatenDanok);
            this.m_grpFirmaProperties.Controls.Add(this.lblProizvodBarkod);
            this.m_grpFirmaProperties.Controls.Add(this.txtProizvodBarkod);
            this.m_grpFirmaProperties.Controls.Add(this.lblTarifa);
            this.m_grpFirmaProperties.Controls.Add(this.lblProizvodIme);
            this.m_grpFirmaProperties.Controls.Add(this.lblProizvodSifra);
            this.m_grpFirmaProperties.Controls.Add(this.txtProizvodSifra);
            this.m_grpFirmaProperties.Controls.Add(this.txtProizvodIme);
            this.m_grpFirmaProperties.Controls.Add(this.txtEdmerka);
            this.m_grpFirmaProperties.Controls.Add(this.txtTarifa);
            this.m_grpFirmaProperties.Controls.Add(this.txtAvtKolicina);
            this.m_grpFirmaProperties.Enabled = false;
            this.m_grpFirmaProperties.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_grpFirmaProperties.Location = new System.Drawing.Point(8, 8);
            this.m_grpFirmaProperties.Name = "m_grpFirmaProperties";
            this.m_grpFirmaProperties.Size = new System.Drawing.Size(640, 255);
            this.m_grpFirmaProperties.TabIndex = 1;
            this.m_grpFirmaProperties.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(400, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(36, 23);
            this.btnNew.TabIndex = 40;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "нов";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // dropBtnTarifa
            // 
            this.dropBtnTarifa.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnTarifa.Image")));
            this.dropBtnTarifa.ImageIndex = 0;
            this.dropBtnTarifa.ImageList = this.imageListIcons;
            this.dropBtnTarifa.ImageSize = new System.Drawing.Size(16, 16);
            this.dropBtnTarifa.Location = new System.Drawing.Point(250, 120);
            this.dropBtnTarifa.Name = "dropBtnTarifa";
            this.dropBtnTarifa.Size = new System.Drawing.Size(36, 23);
            this.dropBtnTarifa.TabIndex = 39;
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
            this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
            // 
            // dropBtnEdMerka
            // 
            this.dropBtnEdMerka.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnEdMerka.Image")));
            this.dropBtnEdMerka.ImageIndex = 0;
            this.dropBtnEdMerka.ImageList = this.imageListIcons;
            this.dropBtnEdMerka.ImageSize = new System.Drawing.Size(16, 16);
            this.dropBtnEdMerka.Location = new System.Drawing.Point(250, 94);
            this.dropBtnEdMerka.Name = "dropBtnEdMerka";
            this.dropBtnEdMerka.Size = new System.Drawing.Size(36, 23);
            this.dropBtnEdMerka.TabIndex = 38;
            // 
            // dropBtnProizvod
            // 
            this.dropBtnProizvod.Image = ((System.Drawing.Image)(resources.GetObject("dropBtnProizvod.Image")));
            this.dropBtnProizvod.ImageIndex = 0;
            this.dropBtnProizvod.ImageList = this.imageListIcons;
            this.dropBtnProizvod.ImageSize = new System.Drawing.Size(16, 16);
            this.dropBtnProizvod.Location = new System.Drawing.Point(362, 16);
            this.dropBtnProizvod.Name = "dropBtnProizvod";
            this.dropBtnProizvod.Size = new System.Drawing.Size(36, 23);
            this.dropBtnProizvod.TabIndex = 37;
            // 
            // lblAvtKolicina
            // 
            this.lblAvtKolicina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblAvtKolicina.Location = new System.Drawing.Point(8, 197);
            this.lblAvtKolicina.Name = "lblAvtKolicina";
            this.lblAvtKolicina.Size = new System.Drawing.Size(184, 24);
            this.lblAvtKolicina.TabIndex = 36;
            this.lblAvtKolicina.Text = "Автоматска количина:";
            this.lblAvtKolicina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPlatenDanok
            // 
            this.txtPlatenDanok.BackColor = System.Drawing.Color.White;
            this.txtPlatenDanok.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlatenDanok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtPlatenDanok.Location = new System.Drawing.Point(200, 172);
            this.txtPlatenDanok.MaxLength = 1;
            this.txtPlatenDanok.Name = "txtPlatenDanok";
            this.txtPlatenDanok.Size = new System.Drawing.Size(48, 23);
            this.txtPlatenDanok.TabIndex = 27;
            this.txtPlatenDanok.Leave += new System.EventHandler(this.txtPlatenDanok_Leave);
            this.txtPlatenDanok.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlatenDanok_KeyPress);
            // 
            // txtProdCena
            // 
            this.txtProdCena.AllowNegative = false;
            this.txtProdCena.BackColor = System.Drawing.Color.White;
            this.txtProdCena.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProdCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProdCena.Location = new System.Drawing.Point(200, 146);
            this.txtProdCena.MaxLength = 13;
            this.txtProdCena.Name = "txtProdCena";
            this.txtProdCena.NumericPrecision = ((System.UInt16)(12));
            this.txtProdCena.NumericScaleOnFocus = 2;
            this.txtProdCena.NumericScaleOnLostFocus = 2;
            this.txtProdCena.NumericValue = ((object)(new decimal(new int[] {
                            0,
                            0,
                            0,
                            0})));
            this.txtProdCena.Size = new System.Drawing.Size(160, 23);
            this.txtProdCena.TabIndex = 26;
            this.txtProdCena.Text = "0.00";
            this.txtProdCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProdCena.ZeroIsValid = true;
            this.txtProdCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProdCena_KeyPress);
            // 
            // lblProdCena
            // 
            this.lblProdCena.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProdCena.Location = new System.Drawing.Point(8, 146);
            this.lblProdCena.Name = "lblProdCena";
            this.lblProdCena.Size = new System.Drawing.Size(184, 24);
            this.lblProdCena.TabIndex = 32;
            this.lblProdCena.Text = "Продажна цена:";
            this.lblProdCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTarifaProcent
            // 
            this.lblTarifaProcent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTarifaProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTarifaProcent.Location = new System.Drawing.Point(289, 120);
            this.lblTarifaProcent.Name = "lblTarifaProcent";
            this.lblTarifaProcent.Size = new System.Drawing.Size(71, 24);
            this.lblTarifaProcent.TabIndex = 17;
            this.lblTarifaProcent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEdmerkaIme
            // 
            this.lblEdmerkaIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEdmerkaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEdmerkaIme.Location = new System.Drawing.Point(289, 94);
            this.lblEdmerkaIme.Name = "lblEdmerkaIme";
            this.lblEdmerkaIme.Size = new System.Drawing.Size(335, 24);
            this.lblEdmerkaIme.TabIndex = 16;
            this.lblEdmerkaIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEdmerka
            // 
            this.lblEdmerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEdmerka.Location = new System.Drawing.Point(8, 94);
            this.lblEdmerka.Name = "lblEdmerka";
            this.lblEdmerka.Size = new System.Drawing.Size(184, 24);
            this.lblEdmerka.TabIndex = 4;
            this.lblEdmerka.Text = "Единечна мерка:";
            this.lblEdmerka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlatenDanok
            // 
            this.lblPlatenDanok.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPlatenDanok.Location = new System.Drawing.Point(8, 171);
            this.lblPlatenDanok.Name = "lblPlatenDanok";
            this.lblPlatenDanok.Size = new System.Drawing.Size(184, 24);
            this.lblPlatenDanok.TabIndex = 6;
            this.lblPlatenDanok.Text = "Подлежи на ДДВ:";
            this.lblPlatenDanok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProizvodBarkod
            // 
            this.lblProizvodBarkod.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProizvodBarkod.Location = new System.Drawing.Point(8, 42);
            this.lblProizvodBarkod.Name = "lblProizvodBarkod";
            this.lblProizvodBarkod.Size = new System.Drawing.Size(184, 24);
            this.lblProizvodBarkod.TabIndex = 2;
            this.lblProizvodBarkod.Text = "Баркод:";
            this.lblProizvodBarkod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProizvodBarkod
            // 
            this.txtProizvodBarkod.BackColor = System.Drawing.Color.White;
            this.txtProizvodBarkod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProizvodBarkod.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvodBarkod.Location = new System.Drawing.Point(200, 42);
            this.txtProizvodBarkod.MaxLength = 13;
            this.txtProizvodBarkod.Name = "txtProizvodBarkod";
            this.txtProizvodBarkod.Size = new System.Drawing.Size(160, 23);
            this.txtProizvodBarkod.TabIndex = 21;
            this.txtProizvodBarkod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodBarkod_KeyPress);
            // 
            // lblTarifa
            // 
            this.lblTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTarifa.Location = new System.Drawing.Point(8, 120);
            this.lblTarifa.Name = "lblTarifa";
            this.lblTarifa.Size = new System.Drawing.Size(184, 24);
            this.lblTarifa.TabIndex = 5;
            this.lblTarifa.Text = "Тарифа:";
            this.lblTarifa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProizvodIme
            // 
            this.lblProizvodIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProizvodIme.Location = new System.Drawing.Point(8, 68);
            this.lblProizvodIme.Name = "lblProizvodIme";
            this.lblProizvodIme.Size = new System.Drawing.Size(184, 24);
            this.lblProizvodIme.TabIndex = 3;
            this.lblProizvodIme.Text = "Производ:";
            this.lblProizvodIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProizvodSifra
            // 
            this.lblProizvodSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblProizvodSifra.Location = new System.Drawing.Point(8, 16);
            this.lblProizvodSifra.Name = "lblProizvodSifra";
            this.lblProizvodSifra.Size = new System.Drawing.Size(184, 24);
            this.lblProizvodSifra.TabIndex = 1;
            this.lblProizvodSifra.Text = "Шифра:";
            this.lblProizvodSifra.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProizvodSifra
            // 
            this.txtProizvodSifra.BackColor = System.Drawing.Color.White;
            this.txtProizvodSifra.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProizvodSifra.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvodSifra.Location = new System.Drawing.Point(200, 16);
            this.txtProizvodSifra.MaxLength = 30;
            this.txtProizvodSifra.Name = "txtProizvodSifra";
            this.txtProizvodSifra.Size = new System.Drawing.Size(160, 23);
            this.txtProizvodSifra.TabIndex = 20;
            this.txtProizvodSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProizvodSifra_KeyDown);
            this.txtProizvodSifra.Leave += new System.EventHandler(this.txtProizvodSifra_Leave);
            this.txtProizvodSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodSifra_KeyPress);
            // 
            // txtProizvodIme
            // 
            this.txtProizvodIme.BackColor = System.Drawing.Color.White;
            this.txtProizvodIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProizvodIme.Location = new System.Drawing.Point(200, 68);
            this.txtProizvodIme.MaxLength = 64;
            this.txtProizvodIme.Name = "txtProizvodIme";
            this.txtProizvodIme.Size = new System.Drawing.Size(424, 23);
            this.txtProizvodIme.TabIndex = 22;
            this.txtProizvodIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodIme_KeyPress);
            // 
            // txtEdmerka
            // 
            this.txtEdmerka.BackColor = System.Drawing.Color.White;
            this.txtEdmerka.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEdmerka.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtEdmerka.Location = new System.Drawing.Point(200, 94);
            this.txtEdmerka.MaxLength = 2;
            this.txtEdmerka.Name = "txtEdmerka";
            this.txtEdmerka.Size = new System.Drawing.Size(48, 23);
            this.txtEdmerka.TabIndex = 24;
            this.txtEdmerka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEdmerka_KeyDown);
            this.txtEdmerka.Leave += new System.EventHandler(this.txtEdmerka_Leave);
            this.txtEdmerka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEdmerka_KeyPress);
            // 
            // txtTarifa
            // 
            this.txtTarifa.BackColor = System.Drawing.Color.White;
            this.txtTarifa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTarifa.Location = new System.Drawing.Point(200, 120);
            this.txtTarifa.MaxLength = 5;
            this.txtTarifa.Name = "txtTarifa";
            this.txtTarifa.Size = new System.Drawing.Size(48, 23);
            this.txtTarifa.TabIndex = 25;
            this.txtTarifa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarifa_KeyDown);
            this.txtTarifa.Leave += new System.EventHandler(this.txtTarifa_Leave);
            this.txtTarifa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            // 
            // txtAvtKolicina
            // 
            this.txtAvtKolicina.BackColor = System.Drawing.Color.White;
            this.txtAvtKolicina.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAvtKolicina.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtAvtKolicina.Location = new System.Drawing.Point(200, 198);
            this.txtAvtKolicina.MaxLength = 1;
            this.txtAvtKolicina.Name = "txtAvtKolicina";
            this.txtAvtKolicina.Size = new System.Drawing.Size(48, 23);
            this.txtAvtKolicina.TabIndex = 28;
            this.txtAvtKolicina.Leave += new System.EventHandler(this.txtAvtKolicina_Leave);
            this.txtAvtKolicina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAvtKolicina_KeyPress);
            // 
            // pnlAddCtrl
            // 
            this.pnlAddCtrl.Location = new System.Drawing.Point(200, 7);
            this.pnlAddCtrl.Name = "pnlAddCtrl";
            this.pnlAddCtrl.Size = new System.Drawing.Size(450, 270);
            this.pnlAddCtrl.TabIndex = 58;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(408, 266);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 6;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(3, 2);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.TabIndex = 2;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnRecord_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(84, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnCancel_KeyPress);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(573, 268);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 35;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            this.btnIzlez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzlez_KeyPress);
            // 
            // pnlAddAllEdMerki
            // 
            this.pnlAddAllEdMerki.Location = new System.Drawing.Point(8, 51);
            this.pnlAddAllEdMerki.Name = "pnlAddAllEdMerki";
            this.pnlAddAllEdMerki.Size = new System.Drawing.Size(640, 181);
            this.pnlAddAllEdMerki.TabIndex = 59;
            // 
            // pnlAddAllTarifi
            // 
            this.pnlAddAllTarifi.Location = new System.Drawing.Point(8, 51);
            this.pnlAddAllTarifi.Name = "pnlAddAllTarifi";
            this.pnlAddAllTarifi.Size = new System.Drawing.Size(640, 181);
            this.pnlAddAllTarifi.TabIndex = 60;
            // 
            // lblDomasenProizvod
            // 
            this.lblDomasenProizvod.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDomasenProizvod.Location = new System.Drawing.Point(8, 223);
            this.lblDomasenProizvod.Name = "lblDomasenProizvod";
            this.lblDomasenProizvod.Size = new System.Drawing.Size(184, 24);
            this.lblDomasenProizvod.TabIndex = 42;
            this.lblDomasenProizvod.Text = "Домашен производ:";
            this.lblDomasenProizvod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDomasenProizvod
            // 
            this.txtDomasenProizvod.BackColor = System.Drawing.Color.White;
            this.txtDomasenProizvod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDomasenProizvod.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtDomasenProizvod.Location = new System.Drawing.Point(200, 224);
            this.txtDomasenProizvod.MaxLength = 1;
            this.txtDomasenProizvod.Name = "txtDomasenProizvod";
            this.txtDomasenProizvod.Size = new System.Drawing.Size(48, 23);
            this.txtDomasenProizvod.TabIndex = 30;
            this.txtDomasenProizvod.Leave += new System.EventHandler(this.txtDomasenProizvod_Leave);
            this.txtDomasenProizvod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDomasenProizvod_KeyPress);
            // 
            // pnlProizvod
            // 
            this.Controls.Add(this.pnlAddCtrl);
            this.Controls.Add(this.pnlAddAllTarifi);
            this.Controls.Add(this.pnlAddAllEdMerki);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.m_grpFirmaProperties);
            this.Name = "pnlProizvod";
            this.Size = new System.Drawing.Size(656, 300);
            this.m_grpFirmaProperties.ResumeLayout(false);
            this.m_grpFirmaProperties.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_grpFirmaProperties;
        private System.Windows.Forms.Label lblEdmerka;
        private System.Windows.Forms.Label lblPlatenDanok;
        private System.Windows.Forms.Label lblTarifa;
        private System.Windows.Forms.Label lblProizvodIme;
        private System.Windows.Forms.Label lblProizvodSifra;
        private System.Windows.Forms.Label lblEdmerkaIme;
        private System.Windows.Forms.Label lblTarifaProcent;
        private System.Windows.Forms.Label lblProizvodBarkod;
        private System.Windows.Forms.Label lblProdCena;
        private txtControl txtProizvodSifra;
        private txtControl txtProizvodBarkod;
        private txtControl txtProizvodIme;
        private txtControl txtEdmerka;
        private txtControl txtTarifa;
        private txtNumericControl txtProdCena;
        private txtControl txtPlatenDanok;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnCancel;
        public ctrlAllProizvodi ctrAllProizvod;
        private System.Windows.Forms.Panel pnlAddCtrl;
        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.Label lblAvtKolicina;
        private txtControl txtAvtKolicina;
        private evveVio.Controls.DropDownButton dropBtnProizvod;
        private System.Windows.Forms.ImageList imageListIcons;
        private evveVio.Controls.DropDownButton dropBtnTarifa;
        private evveVio.Controls.DropDownButton dropBtnEdMerka;
        private System.Windows.Forms.Panel pnlAddAllEdMerki;
        private System.Windows.Forms.Panel pnlAddAllTarifi;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label lblDomasenProizvod;
        private txtControl txtDomasenProizvod;
    }
}
