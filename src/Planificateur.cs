using System;
using System.Collections;
using System.Windows.Forms;

namespace BahagonArmee
{
	/// <summary>
	/// Planifie l'ordre des attaques : les cibles des races choisies, de la plus proche à la plus
	/// lointaine, une case à cocher chacune une fois l'attaque envoyée.
	/// </summary>
	public class Planificateur : System.Windows.Forms.Form
	{
		private Objects _obj;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxCibles;
		private System.Windows.Forms.Button buttonPlanifier;
		private System.Windows.Forms.Panel panelPlan;
		private TextBox textBoxX;
		private TextBox textBoxY;
		private ListBox listBoxRaces;

		public Planificateur()
		{
			InitializeComponent();

			_obj = new Objects();
			this.Controls.Add(_obj.creerLabelTexte(8,8,"Votre position (X, Y) :"));
			textBoxX = _obj.creerTextBox(224,8);
			textBoxX.TabIndex = 0;
			this.Controls.Add(textBoxX);
			textBoxY = _obj.creerTextBox(320,8);
			textBoxY.TabIndex = 1;
			this.Controls.Add(textBoxY);
			listBoxRaces = _obj.creerListBox(16,232);
			listBoxRaces.TabIndex = 3;
			_obj.modifierListBox(listBoxRaces);
			this.Controls.Add(listBoxRaces);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxCibles = new System.Windows.Forms.TextBox();
			this.buttonPlanifier = new System.Windows.Forms.Button();
			this.panelPlan = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(16, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(432, 23);
			this.label1.Text = "Cibles (une par ligne : pseudo x y race) :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// textBoxCibles
			// 
			this.textBoxCibles.AcceptsReturn = true;
			this.textBoxCibles.BackColor = System.Drawing.Color.White;
			this.textBoxCibles.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxCibles.ForeColor = System.Drawing.Color.Black;
			this.textBoxCibles.Location = new System.Drawing.Point(16, 64);
			this.textBoxCibles.Multiline = true;
			this.textBoxCibles.Name = "textBoxCibles";
			this.textBoxCibles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxCibles.Size = new System.Drawing.Size(432, 136);
			this.textBoxCibles.TabIndex = 2;
			this.textBoxCibles.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(16, 208);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(432, 23);
			this.label2.Text = "Races à attaquer :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// buttonPlanifier
			// 
			this.buttonPlanifier.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonPlanifier.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonPlanifier.ForeColor = System.Drawing.Color.Black;
			this.buttonPlanifier.Location = new System.Drawing.Point(464, 8);
			this.buttonPlanifier.Name = "buttonPlanifier";
			this.buttonPlanifier.Size = new System.Drawing.Size(88, 24);
			this.buttonPlanifier.TabIndex = 4;
			this.buttonPlanifier.Text = "Planifier";
			this.buttonPlanifier.Click += new System.EventHandler(this.buttonPlanifier_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(464, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(312, 23);
			this.label3.Text = "Ordre des attaques :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelPlan
			// 
			this.panelPlan.AutoScroll = true;
			this.panelPlan.BackColor = System.Drawing.Color.White;
			this.panelPlan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelPlan.Location = new System.Drawing.Point(464, 64);
			this.panelPlan.Name = "panelPlan";
			this.panelPlan.Size = new System.Drawing.Size(312, 476);
			this.panelPlan.TabIndex = 5;
			// 
			// Planificateur
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(792, 550);
			this.Controls.Add(this.panelPlan);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonPlanifier);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxCibles);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Planificateur";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Planificateur";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Lit la position et chaque cible, garde celles dont la race est choisie et les range de la
		/// plus proche à la plus lointaine ; à distance égale, l'ordre saisi reste. Une position ou
		/// une ligne illisible ne donne aucun plan.
		/// </summary>
		private void buttonPlanifier_Click(object sender, System.EventArgs e)
		{
			my_point position;
			my_point cible;
			ArrayList pseudos = new ArrayList();
			ArrayList distances = new ArrayList();
			panelPlan.Controls.Clear();
			try
			{
				position.x = Convert.ToInt32(textBoxX.Text);
				position.y = Convert.ToInt32(textBoxY.Text);
				foreach(string ligne in textBoxCibles.Lines)
				{
					if(ligne.Trim() == "")
						continue;
					// pseudo x y race, la race étant le reste de la ligne
					string[] champs = ligne.Trim().Split(new char[] {' '},4);
					cible.x = Convert.ToInt32(champs[1]);
					cible.y = Convert.ToInt32(champs[2]);
					if(listBoxRaces.SelectedItems.Contains(champs[3].Trim()))
					{
						double distance = Math.Sqrt(Math.Pow(cible.x-position.x,2)+Math.Pow(cible.y-position.y,2));
						int rang = 0;
						while(rang < distances.Count && (double)distances[rang] <= distance)
							rang++;
						pseudos.Insert(rang,champs[0]);
						distances.Insert(rang,distance);
					}
				}
			}
			catch(Exception)
			{
				MessageBox.Show("Position ou cible non valide","Erreur",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			for(int i = 0;i<pseudos.Count;i++)
			{
				CheckBox ckbox = _obj.creerCheckBox(8,8+28*i,pseudos[i] + " : " + Convert.ToInt32(distances[i]));
				ckbox.Width = 280;
				panelPlan.Controls.Add(ckbox);
			}
		}
	}
}
