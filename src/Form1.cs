/*
 * Runs a Windows Forms window that adds up the power of a defending army and an attacking army and
 * compares them. Each side has twelve count boxes. Picking a race in a combo box loads a 4×12
 * value table and the row labels. Every edit recomputes the current entry from the counts:
 * defenders use the defence row times any fortification bonus, attackers use the attack row. A
 * save button adds that entry to the side's running total and to its archer, melee and flying
 * subtotals, keeping the previous values for a one-step undo. The bonus menu rescales the saved
 * defence figures in place, and the totals can be written to or read back from an XML file.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace BahagonArmee 
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Appended by Save As when the chosen name lacks it; it matches the open dialog's *.xml
		/// filter.
		/// </summary>
		private static string extension = ".xml";
		/// <summary>
		/// Bonus currently folded into the saved defence figures: 0 Aucun, 1 Palissade, 2 Mur, 3
		/// Rempart. retirerBonus reads it to divide the matching factor back out.
		/// </summary>
		int _ancienType;
		private Races _races;
		private Objects _obj;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItemSave;
		private System.Windows.Forms.MenuItem menuItemOpen;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemPropos;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.MenuItem menuItemMur;
		private System.Windows.Forms.MenuItem menuItemPalissade;
		private System.Windows.Forms.MenuItem menuItemAucune;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox ValeurTotaleDef;
		private System.Windows.Forms.Button buttonSaveDef;
		private System.Windows.Forms.TextBox ValeurTotaleAtt;
		private System.Windows.Forms.Button buttonSaveAtt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemUndoDef;
		private System.Windows.Forms.MenuItem menuItemUndoAtt;
		private System.Windows.Forms.MenuItem menuItemModule;
		private System.Windows.Forms.MenuItem menuItemMod1;
		private System.Windows.Forms.MenuItem menuItemMod2;
		private System.Windows.Forms.MenuItem menuItemRempart;
		private System.Windows.Forms.MenuItem menuItemMod3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItemCompSimple;
		
		/// <summary>
		/// Per-race value tables with one column per row of boxes. Row 1 is the attack value per
		/// unit, row 2 the defence value, and row 3 the type code read by typeUnite; row 0 is not
		/// read in this class. Each table is replaced whenever its race combo changes.
		/// </summary>
		private double[,] tablDef = new double[4,12];
		private double[,] tablAtt = new double[4,12];

		
		/// <summary>
		/// Count boxes for the twelve unit rows of each side. Their TextChanged handlers are
		/// attached only in Form1_Load, so text set before then triggers no recalculation.
		/// </summary>
		private TextBox[] tabBoxDef = new TextBox[12];
		private TextBox[] tabBoxAtt = new TextBox[12];

		/// <summary>
		/// Row captions, rewritten by the Races label method of the chosen race.
		/// </summary>
		private Label[] tabLabelDef = new Label[12];
		private Label[] tabLabelAtt = new Label[12];
		
		//Variables diverses servant aux calculs
		private TextBox ValeurDef = new TextBox();
		/// <summary>
		/// Read-only boxes that show the current, unsaved entry of each side; the save buttons add
		/// their text to the running totals.
		/// </summary>
		private TextBox ValeurAtt = new TextBox();
		/// <summary>
		/// Running total shown in ValeurTotaleDef, and the total before the last save. The value 1
		/// doubles as the marker for "nothing to undo".
		/// </summary>
		private int valTotDef = 0;
		private int valPrecDef = 1;
		private int valTotAtt = 0;
		private int valPrecAtt = 1;		
		/// <summary>
		/// Path of the current file, or the marker "vide" when nothing has been saved or opened
		/// yet; with the marker, Save falls through to Save As.
		/// </summary>
		private string nom = "vide";
		/// <summary>
		/// Saved subtotals per unit type (A archers, M melee, V flying) for each side; these are
		/// what toXml writes and Open reads back.
		/// </summary>
		private double totADef = 0;
		private double totMDef = 0;
		private double totVDef = 0;
		private double totAAtt = 0;
		private double totMAtt = 0;
		private double totVAtt = 0;
		/// <summary>
		/// Per-type parts of the current entry, zeroed and rebuilt through typeUnite on every
		/// recalculation.
		/// </summary>
		private double tempMDef = 0;
		private double tempADef = 0;
		private double tempVDef = 0;
		private double tempMAtt = 0;
		private double tempAAtt = 0;
		private double tempVAtt = 0;
		/// <summary>
		/// Per-type parts of the last saved entry, subtracted again by the undo items.
		/// </summary>
		private double preMDef = 0;
		private double preADef = 0;
		private double preVDef = 0;
		private double preMAtt = 0;
		private double preAAtt = 0;
		private double preVAtt = 0;
		/// <summary>
		/// Set by menuItemReset_Click: true when the user declined the reset, which tells
		/// menuItemOpen_Click to abort the load.
		/// </summary>
		private bool reponse = false;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		public Form1()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			
			// Races supplies value tables and row captions; Objects builds the runtime boxes and
			// labels and prepares blank tables.
			_races = new Races();
			_obj = new Objects();
			

			int startPosX = 29;
			int startPosY = 60;

			// Boxes sit 205 pixels right of their labels: labels at x 29, boxes at x 234.
			startPosX += 176+29;

			// Rows are 28 pixels apart from y 60, so the twelfth row sits at y 368 and the loop
			// leaves startPosY at 396.
			for(int i=0;i<12;i++)
			{
				this.tabBoxDef[i] = _obj.creerTextBox(startPosX,startPosY);
				this.tabBoxDef[i].TabIndex = i;
				this.tabLabelDef[i] = _obj.creerLabel(startPosX-176-29,startPosY);
				this.Controls.Add(tabBoxDef[i]);
				this.Controls.Add(tabLabelDef[i]);
				startPosY +=28;
			}
			// The extra 24-pixel gap puts the entry total at y 420, below the last row.
			startPosY += 24;
			ValeurDef = _obj.creerTextBox(startPosX,startPosY);
			ValeurDef.TabIndex = 12;
			this.Controls.Add(ValeurDef);
			ValeurDef.ReadOnly = true;
			this.Controls.Add(_obj.creerLabelTexte(startPosX-176-29,startPosY,"Puissance de l'armée"));
			

			// Same layout for the attackers, shifted to x 468 for labels and x 673 for boxes.
			startPosX = 468;
			startPosY = 60;

			startPosX += 176+29;

			for(int i=0;i<12;i++)
			{
				this.tabBoxAtt[i] = _obj.creerTextBox(startPosX,startPosY);
				this.tabBoxAtt[i].TabIndex = i;
				this.tabLabelAtt[i] = _obj.creerLabel(startPosX-176-29,startPosY);
				this.Controls.Add(tabBoxAtt[i]);
				this.Controls.Add(tabLabelAtt[i]);
				startPosY +=28;
			}
			startPosY += 24;
			ValeurAtt = _obj.creerTextBox(startPosX,startPosY);
			ValeurAtt.TabIndex = 12;
			ValeurAtt.ReadOnly = true;
			this.Controls.Add(ValeurAtt);
			this.Controls.Add(_obj.creerLabelTexte(startPosX-176-29,startPosY,"Puissance de l'armée"));

							
		}

		/// <summary>
		/// Nettoyer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
				if (disposing)
				{
						if (components != null) 
						{
								components.Dispose();
						}
				}
				base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemModule = new System.Windows.Forms.MenuItem();
			this.menuItemMod1 = new System.Windows.Forms.MenuItem();
			this.menuItemMod2 = new System.Windows.Forms.MenuItem();
			this.menuItemMod3 = new System.Windows.Forms.MenuItem();
			this.menuItemOpen = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemUndoDef = new System.Windows.Forms.MenuItem();
			this.menuItemUndoAtt = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemRempart = new System.Windows.Forms.MenuItem();
			this.menuItemMur = new System.Windows.Forms.MenuItem();
			this.menuItemPalissade = new System.Windows.Forms.MenuItem();
			this.menuItemAucune = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItemCompSimple = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItemPropos = new System.Windows.Forms.MenuItem();
			this.ValeurTotaleDef = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.buttonSaveDef = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label15 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ValeurTotaleAtt = new System.Windows.Forms.TextBox();
			this.buttonSaveAtt = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							this.menuItem1,
																																							this.menuItem2,
																																							this.menuItem4,
																																							this.menuItem7,
																																							this.menuItem6});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							this.menuItem5,
																																							this.menuItemModule,
																																							this.menuItemOpen,
																																							this.menuItemSave,
																																							this.menuItemSaveAs,
																																							this.menuItem3});
			this.menuItem1.Text = "Fichier";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "Nouveau";
			this.menuItem5.Click += new System.EventHandler(this.menuItemReset_Click);
			// 
			// menuItemModule
			// 
			this.menuItemModule.Index = 1;
			this.menuItemModule.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																										this.menuItemMod1,
																																										this.menuItemMod2,
																																										this.menuItemMod3});
			this.menuItemModule.Text = "Modules";
			// 
			// menuItemMod1
			// 
			this.menuItemMod1.Index = 0;
			this.menuItemMod1.Text = "Planificateur";
			this.menuItemMod1.Click += new System.EventHandler(this.menuItemMod1_Click);
			// 
			// menuItemMod2
			// 
			this.menuItemMod2.Enabled = false;
			this.menuItemMod2.Index = 1;
			this.menuItemMod2.Text = "Unités : Rapport Qualité/Prix";
			this.menuItemMod2.Click += new System.EventHandler(this.menuItemMod2_Click);
			// 
			// menuItemMod3
			// 
			this.menuItemMod3.Enabled = false;
			this.menuItemMod3.Index = 2;
			this.menuItemMod3.Text = "Unités : Puissance générale";
			this.menuItemMod3.Click += new System.EventHandler(this.menuItemMod3_Click);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Index = 2;
			this.menuItemOpen.Text = "Ouvrir";
			this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 3;
			this.menuItemSave.Text = "Enregister";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Index = 4;
			this.menuItemSaveAs.Text = "Enregister Sous";
			this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.Text = "Quitter";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							this.menuItemUndoDef,
																																							this.menuItemUndoAtt});
			this.menuItem2.Text = "Edition";
			// 
			// menuItemUndoDef
			// 
			this.menuItemUndoDef.Index = 0;
			this.menuItemUndoDef.Text = "Annuler dernier Enregistrement Défense";
			this.menuItemUndoDef.Click += new System.EventHandler(this.menuItemUndoDef_Click);
			// 
			// menuItemUndoAtt
			// 
			this.menuItemUndoAtt.Index = 1;
			this.menuItemUndoAtt.Text = "Annuler dernier Enregistrement Attaque";
			this.menuItemUndoAtt.Click += new System.EventHandler(this.menuItemUndoAtt_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							this.menuItemRempart,
																																							this.menuItemMur,
																																							this.menuItemPalissade,
																																							this.menuItemAucune});
			this.menuItem4.Text = "Bonus";
			// 
			// menuItemRempart
			// 
			this.menuItemRempart.Index = 0;
			this.menuItemRempart.Text = "Rempart";
			this.menuItemRempart.Click += new System.EventHandler(this.menuItemRempart_Click);
			// 
			// menuItemMur
			// 
			this.menuItemMur.Index = 1;
			this.menuItemMur.Text = "Mur";
			this.menuItemMur.Click += new System.EventHandler(this.menuItemMur_Click);
			// 
			// menuItemPalissade
			// 
			this.menuItemPalissade.Index = 2;
			this.menuItemPalissade.Text = "Palissade";
			this.menuItemPalissade.Click += new System.EventHandler(this.menuItemPalissade_Click);
			// 
			// menuItemAucune
			// 
			this.menuItemAucune.Index = 3;
			this.menuItemAucune.Text = "Aucun";
			this.menuItemAucune.Click += new System.EventHandler(this.menuItemAucune_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 3;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							this.menuItemCompSimple,
																																							this.menuItem9});
			this.menuItem7.Text = "Comparer";
			// 
			// menuItemCompSimple
			// 
			this.menuItemCompSimple.Index = 0;
			this.menuItemCompSimple.Text = "Comparaison simple";
			this.menuItemCompSimple.Click += new System.EventHandler(this.menuItemCompSimple_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 1;
			this.menuItem9.Text = "Comparaison détaillée";
			this.menuItem9.Click += new System.EventHandler(this.menuItemCompDet_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																																							this.menuItemPropos});
			this.menuItem6.Text = "?";
			// 
			// menuItemPropos
			// 
			this.menuItemPropos.Index = 0;
			this.menuItemPropos.Text = "A Propos du Comparateur...";
			this.menuItemPropos.Click += new System.EventHandler(this.menuItemPropos_Click);
			// 
			// ValeurTotaleDef
			// 
			this.ValeurTotaleDef.BackColor = System.Drawing.Color.White;
			this.ValeurTotaleDef.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ValeurTotaleDef.ForeColor = System.Drawing.Color.Black;
			this.ValeurTotaleDef.Location = new System.Drawing.Point(24, 496);
			this.ValeurTotaleDef.Name = "ValeurTotaleDef";
			this.ValeurTotaleDef.ReadOnly = true;
			this.ValeurTotaleDef.Size = new System.Drawing.Size(304, 26);
			this.ValeurTotaleDef.TabIndex = 35;
			this.ValeurTotaleDef.TabStop = false;
			this.ValeurTotaleDef.Text = "0";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.Black;
			this.label14.Location = new System.Drawing.Point(32, 472);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(200, 23);
			this.label14.TabIndex = 36;
			this.label14.Text = "Puissance Défenseurs :";
			this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// buttonSaveDef
			// 
			this.buttonSaveDef.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonSaveDef.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonSaveDef.ForeColor = System.Drawing.Color.Black;
			this.buttonSaveDef.Location = new System.Drawing.Point(232, 448);
			this.buttonSaveDef.Name = "buttonSaveDef";
			this.buttonSaveDef.Size = new System.Drawing.Size(88, 24);
			this.buttonSaveDef.TabIndex = 14;
			this.buttonSaveDef.Text = "Enregistrer";
			this.buttonSaveDef.Click += new System.EventHandler(this.buttonSaveDef_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Fichiers armées|*.xml";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.Black;
			this.label15.Location = new System.Drawing.Point(736, 528);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(55, 22);
			this.label15.TabIndex = 38;
			this.label15.Text = "MelvaVan";
			// 
			// comboBox1
			// 
			this.comboBox1.BackColor = System.Drawing.Color.White;
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox1.ForeColor = System.Drawing.Color.Black;
			this.comboBox1.Items.AddRange(new object[] {
																									"Elfes des Bois",
																									"Elfes Noir",
																									"Orcs",
																									"Nobles",
																									"Barbares",
																									"Undead",
																									"Anges",
																									"Atlantes",
																									"Demons",
																									"Nains",
																									"Petites Gens",
																									"Goblins"});
			this.comboBox1.Location = new System.Drawing.Point(208, 8);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 27);
			this.comboBox1.TabIndex = 39;
			this.comboBox1.TabStop = false;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// comboBox2
			// 
			this.comboBox2.BackColor = System.Drawing.Color.White;
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBox2.ForeColor = System.Drawing.Color.Black;
			this.comboBox2.ItemHeight = 19;
			this.comboBox2.Items.AddRange(new object[] {
																									 "Elfes des Bois",
																									 "Elfes Noir",
																									 "Orcs",
																									 "Nobles",
																									 "Barbares",
																									 "Undead",
																									 "Anges",
																									 "Atlantes",
																									 "Demons",
																									 "Nains",
																									 "Petites Gens",
																									 "Goblins"});
			this.comboBox2.Location = new System.Drawing.Point(648, 8);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(121, 27);
			this.comboBox2.TabIndex = 40;
			this.comboBox2.TabStop = false;
			this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(24, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 480);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Defenseurs";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// groupBox2
			// 
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(464, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(304, 480);
			this.groupBox2.TabIndex = 42;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Attaquants";
			// 
			// ValeurTotaleAtt
			// 
			this.ValeurTotaleAtt.BackColor = System.Drawing.Color.White;
			this.ValeurTotaleAtt.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ValeurTotaleAtt.ForeColor = System.Drawing.Color.Black;
			this.ValeurTotaleAtt.Location = new System.Drawing.Point(464, 496);
			this.ValeurTotaleAtt.Name = "ValeurTotaleAtt";
			this.ValeurTotaleAtt.ReadOnly = true;
			this.ValeurTotaleAtt.Size = new System.Drawing.Size(304, 26);
			this.ValeurTotaleAtt.TabIndex = 43;
			this.ValeurTotaleAtt.TabStop = false;
			this.ValeurTotaleAtt.Text = "0";
			// 
			// buttonSaveAtt
			// 
			this.buttonSaveAtt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonSaveAtt.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonSaveAtt.ForeColor = System.Drawing.Color.Black;
			this.buttonSaveAtt.Location = new System.Drawing.Point(672, 448);
			this.buttonSaveAtt.Name = "buttonSaveAtt";
			this.buttonSaveAtt.Size = new System.Drawing.Size(88, 24);
			this.buttonSaveAtt.TabIndex = 14;
			this.buttonSaveAtt.Text = "Enregistrer";
			this.buttonSaveAtt.Click += new System.EventHandler(this.buttonSaveAtt_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(472, 472);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 23);
			this.label1.TabIndex = 45;
			this.label1.Text = "Puissance Attaquants :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Times New Roman", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(368, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 504);
			this.label2.TabIndex = 46;
			this.label2.Text = "BAHAGON";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(792, 550);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonSaveAtt);
			this.Controls.Add(this.ValeurTotaleAtt);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.ValeurTotaleDef);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.buttonSaveDef);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(800, 600);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Comparateur de puissance";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}

		#region Main

		/// <summary>
		/// Windows Forms dialogs such as the file pickers need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The welcome box is modal and shown before the form is built, so the main window only
			// appears once it is closed.
			MessageBox.Show("Ce programme permet de calculer la puissance de plusieurs armées, de planifier automatiquement des attaques, et de\n" + 
				"calculer le rapport qualité/prix de deux unités.\n" +
				"Concernant le calculateur de puissance il faut saisir les unités à la main, mais un autre calculateur de puissance\n" +
				"automatique (copier-coller) peut être téléchargé sur mon site.\n\n" +
				"Cette version est censée être fiable et mise à jour pour le round 7 de bahagon. Merci de me faire part de vos suggestions\n"+
				"ou encouragements.\n\n" +
				"Site : http://armees.example/comparateur\n" +
				"Mail : contact@armees.example\n",
				"Bienvenue", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			
			Application.Run(new Form1());
		}

		#endregion

		#endregion

		//envoie la quantité d'unités dans la bonne case du tableau
		private void typeUnite(double[,] tabl,int i,double val,bool type)
		{
			// true fills the defence temporaries, false the attack ones. Row 3 is truncated to
			// int; codes 1, 2 and 3 map to archer, melee and flying. Any other code adds nothing
			// here, so that unit still counts in the entry total but in no subtotal.
			if(type)
			{
				switch((int)tabl[3,i])
				{
					case 1:
						tempADef += val;
						break;
					case 2:
						tempMDef += val;
						break;
					case 3:
						tempVDef += val;
						break;
				}
			}
			else
			{
				switch((int)tabl[3,i])
				{
					case 1:
						tempAAtt += val;
						break;
					case 2:
						tempMAtt += val;
						break;
					case 3:
						tempVAtt += val;
						break;
				}
			}
		}

		/// <summary>
		/// Returns the value table for the race named in combo, writes that race's captions into
		/// tabLabel and clears the entry boxes of one side (i 0 for defence, anything else for
		/// attack). Races share tables in threes: wood elves, dark elves and orcs; nobles,
		/// barbarians and undead; angels, Atlanteans and demons; dwarves, small folk and goblins.
		/// If the text matches no case, the table prepared by initTab is returned. Saved totals are
		/// untouched, so entries of different races can be summed on one side.
		/// </summary>
		private double[,] choixTableau(ComboBox combo,Label[] tabLabel,int i)
		{
			double[,] tabl = new double[4,12];
			_obj.initTab(tabl);
			// Clearing happens before the caller stores the new table, so any recalculation it
			// triggers runs on the old table, but with every count at zero it yields 0.
			if(i == 0)
				resetDef();
			else
				resetAtt();
			switch(combo.Text)
			{
				case "Elfes des Bois":
					_races.ElfesBoisLabel(tabLabel);
					tabl = _races.getElfes();
					break;
				case "Elfes Noir":
					_races.ElfesNoirLabel(tabLabel);
					tabl = _races.getElfes();
					break;
				case "Orcs":
					_races.OrcsLabel(tabLabel);
					tabl = _races.getElfes();
					break;
				case "Nobles":
					_races.NoblesLabel(tabLabel);
					tabl = _races.getHumains();
					break;
				case "Barbares":
					_races.BarbaresLabel(tabLabel);
					tabl = _races.getHumains();
					break;
				case "Undead":
					_races.UndeadLabel(tabLabel);
					tabl = _races.getHumains();
					break;
				case "Anges":
					_races.AngesLabel(tabLabel);
					tabl = _races.getMystiques();
					break;
				case "Atlantes":
					_races.AtlantesLabel(tabLabel);
					tabl = _races.getMystiques();
					break;
				case "Demons":
					_races.DemonsLabel(tabLabel);
					tabl = _races.getMystiques();
					break;
				case "Nains":
					_races.NainsLabel(tabLabel);
					tabl = _races.getNains();
					break;
				case "Petites Gens":
					_races.PetitesGensLabel(tabLabel);
					tabl = _races.getNains();
					break;
				case "Goblins":
					_races.GoblinsLabel(tabLabel);
					tabl = _races.getNains();
					break;
			}
			return tabl;
		}

		/// <summary>
		/// Setting the boxes to "0" fires their TextChanged handlers once Form1_Load has attached
		/// them, which recomputes the entry and zeroes the temporaries.
		/// </summary>
		private void resetDef()
		{
			for(int i = 0;i<12;i++)
				tabBoxDef[i].Text = "0";
			ValeurDef.Text = "0";
		}
		private void resetAtt()
		{
			for(int i= 0;i<12;i++)
				tabBoxAtt[i].Text = "0";
			ValeurAtt.Text = "0";
		}

		private void menuItemReset_Click(object sender, System.EventArgs e)
		{
			// Clears both sides, both totals and the undo markers, then puts both races back to
			// the first entry and removes the bonus. The per-type undo values are left as they
			// are, but the marker 1 keeps undo disabled.
			DialogResult res = MessageBox.Show("Toutes les données vont être effacées. Voulez-vous continuer?","Attention",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
			if(res == System.Windows.Forms.DialogResult.Yes)
			{
				resetAtt();
				resetDef();
				ValeurTotaleDef.Text = "0";
				ValeurTotaleAtt.Text = "0";
				valPrecDef = 1;
				valPrecAtt = 1;
				valTotDef = 0;
				valTotAtt = 0;
				totVAtt = 0;
				totAAtt = 0;
				totMAtt = 0;
				totADef = 0;
				totMDef = 0;
				totVDef = 0;
				// Setting Text on a drop-down list selects the matching item. The explicit handler
				// call reloads the table even when the selection did not change and no event
				// fires.
				comboBox1.Text = "Elfes des Bois";
				comboBox1_SelectedIndexChanged(sender,e);
				comboBox2.Text = "Elfes des Bois";
				comboBox2_SelectedIndexChanged(sender,e);
				// The totals were zeroed just above, so dividing out the old bonus leaves them at
				// zero while _ancienType and the check marks return to Aucun.
				menuItemAucune_Click(sender,e);
				reponse = false;
			}
			else if(res == System.Windows.Forms.DialogResult.No)
				reponse = true;
		}

		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			// Writes to the remembered path without asking; with no path yet it defers to Save As,
			// which prompts and stores one.
			if(nom != "vide")
			{
				//Fonction permettant d'enregistrer les armées dans un fichier xml pour un chargement futur
				XmlDocument doc = new XmlDocument();
				// Processing instruction first and root element second: Open relies on
				// doc.LastChild being the root.
				doc.AppendChild(doc.CreateProcessingInstruction("xml","version='1.0'"));
				doc.AppendChild(toXml(doc));
				doc.Save(nom);
			}
			else menuItemSaveAs_Click(sender,e);
		}

		private void menuItemOpen_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Open first runs the reset, which asks for confirmation; reponse stays false only
				// if the user agreed.
				menuItemReset_Click(sender,e);
				if(!reponse)
				{
					bool defenseLue = false;
					nom = openFileDialog1.FileName;
					resetAtt();
					resetDef();
					//Fonction permettant d'ouvrir les armées contenues dans un ficheir xml
					XmlDocument doc = new XmlDocument();
					// A null resolver keeps Load from fetching external DTDs or entities named in
					// the file.
					doc.XmlResolver = null;
					try
					{
						doc.Load(nom);
						// Child elements alternate between defence and attack through defenseLue.
						// The first element fills defence and the second fills attack, matching
						// toXml's order.
						foreach(XmlNode node in doc.LastChild.ChildNodes)
						{
							// The text is split on single spaces into archer, melee and flying
							// subtotals and the total. double.Parse uses the current culture, as
							// ToString did when saving. A missing field or bad number throws and
							// ends in the error box, keeping whatever was parsed before.
							string[] value = node.FirstChild.Value.Split(' ');
							if(!defenseLue)
							{
								totADef = double.Parse(value[0]);
								totMDef = double.Parse(value[1]);
								totVDef = double.Parse(value[2]);
								valTotDef = int.Parse(value[3]);
								defenseLue = true;
								ValeurTotaleDef.Text = valTotDef.ToString();
							}
							else
							{
								totAAtt = double.Parse(value[0]);
								totMAtt = double.Parse(value[1]);
								totVAtt = double.Parse(value[2]);
								valTotAtt = int.Parse(value[3]);
								defenseLue = false;
								ValeurTotaleAtt.Text = valTotAtt.ToString();
							}
						}
					}
					catch(Exception) {MessageBox.Show("Fichier nom valide","Erreur",MessageBoxButtons.OK,MessageBoxIcon.Error);}
				}
			}
		}

		private void menuItemSaveAs_Click(object sender, System.EventArgs e)
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				nom = saveFileDialog1.FileName;
				// Only the totals are saved; the entry boxes, races, bonus and undo state are not
				// part of the file.
				if(!nom.EndsWith(extension))
					nom += extension;
				//Fonction permettant d'enregistrer les armées dans un fichier xml pour un chargement futur
				XmlDocument doc = new XmlDocument();
				doc.AppendChild(doc.CreateProcessingInstruction("xml","version='1.0'"));
				doc.AppendChild(toXml(doc));
				doc.Save(nom);
			}
		}

		private XmlNode toXml(XmlDocument doc)
		{
			// Armée1 holds defence and Armée2 holds attack, each as "A M V total" separated by
			// spaces.
			XmlNode racine = doc.CreateElement("Puissances");
			XmlNode nodes = doc.CreateElement("Armée1");
			nodes.AppendChild(doc.CreateTextNode(totADef.ToString() + " " + totMDef.ToString() + " " + totVDef.ToString() + " " + valTotDef.ToString()));
			racine.AppendChild(nodes);
			nodes = doc.CreateElement("Armée2");
			nodes.AppendChild(doc.CreateTextNode(totAAtt.ToString() + " " + totMAtt.ToString() + " " + totVAtt.ToString() + " " + valTotAtt.ToString()));
			racine.AppendChild(nodes);

			return racine;
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void menuItemUndoDef_Click(object sender, System.EventArgs e)
		{
			// valPrecDef starts at 1 and is set back to 1 by reset and by an undo, so 1 means there is
			// nothing to undo.
			if(valPrecDef != 1)
			{
				// Restores the total from before the last save and subtracts that save's per-type
				// parts. Setting valPrecDef back to 1 allows only one level of undo.
				valTotDef = valPrecDef;
				ValeurTotaleDef.Text = valTotDef.ToString();
				totADef -= preADef;
				totMDef -= preMDef;
				totVDef -= preVDef;
				valPrecDef = 1;
			}
		}

		private void menuItemUndoAtt_Click(object sender, System.EventArgs e)
		{
			// valPrecAtt starts at 1 and is set back to 1 by reset and by an undo, so 1 means there is
			// nothing to undo.
			if(valPrecAtt != 1)
			{
				// Same one-step undo for the attackers; the attack figures carry no bonus, so no
				// rescaling is involved.
				valTotAtt = valPrecAtt;
				ValeurTotaleAtt.Text = valTotAtt.ToString();
				totAAtt -= preAAtt;
				totMAtt -= preMAtt;
				totVAtt -= preVAtt;
				valPrecAtt = 1;
			}
		}

		private void menuItemMod1_Click(object sender, System.EventArgs e)
		{
			Planificateur p = new Planificateur();
			p.Show();
		}

		private void menuItemMod2_Click(object sender, System.EventArgs e)
		{
			Modules m = new Modules();
			m.Show();
		}

		private void menuItemMod3_Click(object sender, System.EventArgs e)
		{
			Modules m = new Modules();
			m.Show();
		}

		private void retirerBonus()
		{
			// Undoes the factor of the bonus recorded in _ancienType (0 none, 1 = 1.04, 2 = 1.06,
			// 3 = 1.08) on the defence totals and on the entry kept for undo, so the next bonus
			// applies to the raw values instead of stacking. Example: 1000 under Palissade shows
			// 1040; switching to Mur divides back to 1000, then multiplies to 1060. Each step rounds
			// through an int, so repeated switching can drift by a unit.
			double valeur = Convert.ToInt32(ValeurTotaleDef.Text);
			switch(_ancienType)
			{
				case 0:			break;
				case 1:			totADef /=1.04;	
								totMDef	/=1.04;
								totVDef	/=1.04;
								valeur	/=1.04;
								// valPrecDef is rounded through an int. The marker 1 survives
								// because 1/1.04, 1/1.06 and 1/1.08 all round back to 1, as do the
								// matching multiplications.
								valPrecDef = Convert.ToInt32(valPrecDef/1.04);
								preADef	/=1.04;
								preMDef	/=1.04;
								preVDef	/=1.04;
								break;
				case 2:		    totADef /=1.06;	
								totMDef	/=1.06;
								totVDef	/=1.06;
								valeur	/=1.06;
								valPrecDef = Convert.ToInt32(valPrecDef/1.06);
								preADef	/=1.06;
								preMDef	/=1.06;
								preVDef	/=1.06;
								break;
				case 3:			totADef /=1.08;	
								totMDef	/=1.08;
								totVDef	/=1.08;
								valeur	/=1.08;
								valPrecDef = Convert.ToInt32(valPrecDef/1.08);
								preADef	/=1.08;
								preMDef	/=1.08;
								preVDef	/=1.08;
								break;
			}
			ValeurTotaleDef.Text = Convert.ToString(Convert.ToInt32(valeur));
			valTotDef = Convert.ToInt32(ValeurTotaleDef.Text);
		}

		private void menuItemAucune_Click(object sender, System.EventArgs e)
		{
			retirerBonus();	//Un peu sale mais indispensable, le but de cette fonction est de nettoyer la variable totA/M/V
			menuItemAucune.Checked = true;
			menuItemMur.Checked = false;
			menuItemPalissade.Checked = false;
			menuItemRempart.Checked = false;
			// Recorded after the division so the next bonus change divides by the factor applied
			// here.
			_ancienType = 0;
			// Recomputes the unsaved entry with the new factor. tabBoxDef[0] is passed as sender
			// so the error path has a box to reset.
			calculDefBox_TextChanged(tabBoxDef[0],e);
		}

		private void menuItemPalissade_Click(object sender, System.EventArgs e)
		{
			retirerBonus();	//Un peu sale mais indispensable, le but de cette fonction est de nettoyer la variable totA/M/V
			// Applies factor 1.04 to the saved subtotals, the undo values and the shown total, so
			// later undos and bonus changes work in the same scale. For example, a raw total of
			// 500 becomes 520.
			totADef*=1.04;
			totMDef*=1.04;
			totVDef*=1.04;
			valPrecDef = Convert.ToInt32(valPrecDef*1.04);
			preADef*=1.04;
			preMDef*=1.04;
			preVDef*=1.04;
			ValeurTotaleDef.Text = Convert.ToString(Convert.ToInt32((Convert.ToInt32(ValeurTotaleDef.Text)*1.04)));
			valTotDef = Convert.ToInt32(ValeurTotaleDef.Text);
			menuItemAucune.Checked = false;
			menuItemMur.Checked = false;
			menuItemPalissade.Checked = true;
			menuItemRempart.Checked = false;
			_ancienType = 1;
			calculDefBox_TextChanged(tabBoxDef[0],e);
		}

		private void menuItemMur_Click(object sender, System.EventArgs e)
		{
			retirerBonus();	//Un peu sale mais indispensable, le but de cette fonction est de nettoyer la variable totA/M/V
			totADef*=1.06;
			totMDef*=1.06;
			totVDef*=1.06;
			// Same rescaling with 1.06: a raw 500 becomes 530.
			valPrecDef = Convert.ToInt32(valPrecDef*1.06);
			preADef*=1.06;
			preMDef*=1.06;
			preVDef*=1.06;
			ValeurTotaleDef.Text = Convert.ToString(Convert.ToInt32((Convert.ToInt32(ValeurTotaleDef.Text)*1.06)));
			valTotDef = Convert.ToInt32(ValeurTotaleDef.Text);
			menuItemAucune.Checked = false;
			menuItemMur.Checked = true;
			menuItemPalissade.Checked = false;
			menuItemRempart.Checked = false;
			_ancienType = 2; 
			calculDefBox_TextChanged(tabBoxDef[0],e);
		}

		private void menuItemRempart_Click(object sender, System.EventArgs e)
		{
			retirerBonus();	//Un peu sale mais indispensable, le but de cette fonction est de nettoyer la variable totA/M/V
			totADef*=1.08;
			totMDef*=1.08;
			totVDef*=1.08;
			// Same rescaling with 1.08: a raw 500 becomes 540.
			valPrecDef = Convert.ToInt32(valPrecDef*1.08);
			preADef*=1.08;
			preMDef*=1.08;
			preVDef*=1.08;
			ValeurTotaleDef.Text = Convert.ToString(Convert.ToInt32((Convert.ToInt32(ValeurTotaleDef.Text)*1.08)));
			valTotDef = Convert.ToInt32(ValeurTotaleDef.Text);
			menuItemAucune.Checked = false;
			menuItemMur.Checked = false;
			menuItemPalissade.Checked = false;
			menuItemRempart.Checked = true;
			_ancienType = 3;
			calculDefBox_TextChanged(tabBoxDef[0],e);
		}


		private void menuItemPropos_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Bahagon - Comparateur de puissance 1.7\n" +
				"Crée par MelvaVan\n\nJe remercie Tobrin pour m'avoir aidé dans le développement du programme.\n\nNote : Ce module a été créé pour calculer la force de plusieurs armées\nafin de comparer la puissance défensive et offensive.\n\n" +
				"Site : http://armees.example/comparateur\n" +
				"Mail : contact@armees.example\n",
				"A Propos du Comparateur de puissance",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Aucun is set first so _ancienType and the check marks are valid before anything is
			// recomputed. The group boxes are sent back so the constructor's boxes show above
			// them; those boxes were added later to the Controls collection and so sit lower in
			// the z-order.
			menuItemAucune_Click(sender,e);
			groupBox1.SendToBack();
			groupBox2.SendToBack();
			comboBox1.Text = "Elfes des Bois";
			comboBox1_SelectedIndexChanged(sender,e);
			comboBox2.Text = "Elfes des Bois";
			comboBox2_SelectedIndexChanged(sender,e);
			// Attached only after both tables are loaded, so the resets done during setup run no
			// recalculation.
			for(int i = 0;i<12;i++)
			{
				tabBoxDef[i].TextChanged +=new EventHandler(this.calculDefBox_TextChanged);
				tabBoxAtt[i].TextChanged +=new EventHandler(this.calculAttBox_TextChanged);
			}
		}


		/// <summary>
		/// Rebuilds the defence entry: each count times its row-2 defence value times the checked
		/// bonus factor, summed and also spread into the temporaries. For example, 10 units worth 5
		/// under Rempart give 54. If no bonus item is checked, the total stays 0.
		/// </summary>
		public void calculDefBox_TextChanged(object sender, System.EventArgs e)
		{
			double total = 0;
			tempADef = 0;
			tempMDef = 0;
			tempVDef = 0;
			// A box that isn't an integer, such as an empty one, throws. The catch sets the
			// sender's text to "0", which raises TextChanged again and recomputes.
			try
			{
				if(menuItemRempart.Checked)
				{
					for(int i = 0;i<12;i++)
					{
						total += (Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i])*1.08;
						typeUnite(tablDef,i,((Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i]))*1.08,true);
					}
				}
				else if(menuItemMur.Checked) 
				{
					for(int i = 0;i<12;i++)
					{
						total += (Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i])*1.06;
						typeUnite(tablDef,i,(Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i])*1.06,true);
					}
				}
				else if(menuItemPalissade.Checked)  
				{
					for(int i = 0;i<12;i++)
					{
						total += (Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i])*1.04;
						typeUnite(tablDef,i,(Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i])*1.04,true);
					}
				}
				else if(menuItemAucune.Checked)  
				{
					for(int i = 0;i<12;i++)
					{
						total += (Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i]);
						typeUnite(tablDef,i,(Convert.ToInt32(tabBoxDef[i].Text)*tablDef[2,i]),true);
					}
				}
				// Convert.ToInt32 rounds to the nearest integer and takes halves to the even
				// value, so 52.5 becomes 52.
				total = Convert.ToInt32(total);
				ValeurDef.Text = total.ToString();
	
			}
			catch(Exception){((TextBox)sender).Text = "0";}

		}
		
		/// <summary>
		/// Attackers use the row-1 attack value with no bonus factor. For example, 10 units worth 7
		/// give 70.
		/// </summary>
		public void calculAttBox_TextChanged(object sender, System.EventArgs e)
		{
			double total = 0;
			tempAAtt = 0;
			tempMAtt = 0;
			tempVAtt = 0;
			try
			{
				for(int i = 0;i<12;i++)
				{
					total += Convert.ToInt32(tabBoxAtt[i].Text)*tablAtt[1,i];
					typeUnite(tablAtt,i,Convert.ToInt32(tabBoxAtt[i].Text)*tablAtt[1,i],false);
				}
				total = Convert.ToInt32(total);
				ValeurAtt.Text = total.ToString();
			}
			catch(Exception){((TextBox)sender).Text = "0";}
		}

		/// <summary>
		/// The temporaries must be read before resetDef, because the reset fires TextChanged, which
		/// recomputes the entry and zeroes them. The old total and this entry's parts are kept for
		/// the undo item.
		/// </summary>
		private void buttonSaveDef_Click(object sender, System.EventArgs e)
		{
			valPrecDef = valTotDef;
			valTotDef += Convert.ToInt32(ValeurDef.Text);
			ValeurTotaleDef.Text = valTotDef.ToString();
			preADef = tempADef;
			preMDef = tempMDef;
			preVDef = tempVDef;
			totADef += tempADef;
			totMDef += tempMDef;
			totVDef += tempVDef;
			resetDef();
		}

		private void buttonSaveAtt_Click(object sender, System.EventArgs e)
		{
			valPrecAtt = valTotAtt;
			valTotAtt += Convert.ToInt32(ValeurAtt.Text);
			ValeurTotaleAtt.Text = valTotAtt.ToString();
			preAAtt = tempAAtt;
			preMAtt = tempMAtt;
			preVAtt = tempVAtt;
			totAAtt += tempAAtt;
			totMAtt += tempMAtt;
			totVAtt += tempVAtt;
			resetAtt();
		}

		/// <summary>
		/// Loading a race also clears the defence entry boxes, but the saved defence totals are
		/// kept.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			tablDef = choixTableau(comboBox1,tabLabelDef,0);
		}
		
		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			tablAtt = choixTableau(comboBox2,tabLabelAtt,1);
		}

		private void menuItemCompDet_Click(object sender, System.EventArgs e)
		{
			// The difference is taken from the displayed totals, defence minus attack. The
			// per-type lines round each subtotal and each difference separately, so they need not
			// add up to the overall figures.
			int val = (Convert.ToInt32(ValeurTotaleDef.Text)-Convert.ToInt32(ValeurTotaleAtt.Text)); 
			MessageBox.Show("Puissance défensive = "+ValeurTotaleDef.Text+
				"\nArchers = " + Convert.ToInt32(totADef)+
				"\nMélée = " + Convert.ToInt32(totMDef)+
				"\nVolant = " + Convert.ToInt32(totVDef)+
				"\n\nPuissance offensive = "+ valTotAtt +
				"\nArchers = " + Convert.ToInt32(totAAtt)+
				"\nMélée = " + Convert.ToInt32(totMAtt)+
				"\nVolant = " + Convert.ToInt32(totVAtt)+
				"\n\nDifférence(Défence-Attaque) : "+val +
				"\nDifférence archers = " + Convert.ToInt32(totADef-totAAtt) +
				"\nDifférence mélée = " + Convert.ToInt32(totMDef-totMAtt) +
				"\nDifférence volant = " + Convert.ToInt32(totVDef-totVAtt),"Résultat de la comparaison", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void menuItemCompSimple_Click(object sender, System.EventArgs e)
		{
			int val = (Convert.ToInt32(ValeurTotaleDef.Text)-Convert.ToInt32(ValeurTotaleAtt.Text)); 
			// Shows only the two totals and their difference, defence minus attack.
			MessageBox.Show("Puissance défensive = "+ValeurTotaleDef.Text+
				"\nPuissance offensive = "+ valTotAtt +
				"\nDifférence(Défense-Attaque) : "+val,"Résultat de la comparaison", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		}
	}
}
