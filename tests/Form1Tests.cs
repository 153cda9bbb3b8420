using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using NUnit.Framework;

namespace BahagonArmee.Tests
{
	[TestFixture]
	public class Form1Tests
	{
		Form1 form;
		string dossier;
		string titre;
		string racesAuDemarrage;

		[SetUp]
		public void Ouvrir()
		{
			Dialogues.Vider();
			dossier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dossier);
			form = new Form1();
			form.Show();
		}

		[TearDown]
		public void Fermer()
		{
			form.Dispose();
			Directory.Delete(dossier, true);
		}

		object Champ(string nom)
		{
			return Dialogues.Champ(form, typeof(Form1), nom);
		}

		string Texte(string nom)
		{
			return ((Control)Champ(nom)).Text;
		}

		void Cliquer(string nom)
		{
			object o = Champ(nom);
			if(o is MenuItem)
				((MenuItem)o).PerformClick();
			else
				((Button)o).PerformClick();
		}

		void Saisir(string tableau, int i, string nombre)
		{
			((TextBox[])Champ(tableau))[i].Text = nombre;
		}

		string Etiquette(string tableau, int i)
		{
			return ((Label[])Champ(tableau))[i].Text;
		}

		void Verifier(object sender, EventArgs e)
		{
			Form1 f = (Form1)sender;
			titre = f.Text;
			racesAuDemarrage = ((Control)Dialogues.Champ(f, typeof(Form1), "comboBox1")).Text + " / " + ((Label[])Dialogues.Champ(f, typeof(Form1), "tabLabelAtt"))[11].Text;
			((MenuItem)Dialogues.Champ(f, typeof(Form1), "menuItem3")).PerformClick();
		}

		[Test]
		public void DemarrageAccueilPuisFenetreEtQuitter()
		{
			// Seule la fenêtre ouverte par Main doit être vérifiée.
			form.Hide();
			Dialogues.Repondre(DialogResult.OK, new EventHandler(Verifier));
			typeof(Form1).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			StringAssert.StartsWith("Bienvenue|Ce programme permet", (string)Dialogues.vus[0]);
			Assert.AreEqual("Comparateur de puissance", titre);
			Assert.AreEqual("Elfes des Bois / Dragon sylvestre", racesAuDemarrage);
		}

		[Test]
		public void ChoixRaceRenommeEtValoriseLesLignes()
		{
			Assert.AreEqual("Sentinelle", Etiquette("tabLabelDef", 0));
			((ComboBox)Champ("comboBox2")).SelectedItem = "Goblins";
			Assert.AreEqual("Gobelin", Etiquette("tabLabelAtt", 0));
			Saisir("tabBoxAtt", 11, "2");
			Assert.AreEqual("68", Texte("ValeurAtt"));
			((ComboBox)Champ("comboBox1")).SelectedItem = "Anges";
			Saisir("tabBoxDef", 11, "1");
			Assert.AreEqual("41", Texte("ValeurDef"));
			// Changer de race remet les nombres saisis à zéro.
			((ComboBox)Champ("comboBox2")).SelectedItem = "Orcs";
			Assert.AreEqual("Péon", Etiquette("tabLabelAtt", 0));
			Assert.AreEqual("0", ((TextBox[])Champ("tabBoxAtt"))[11].Text);
			Assert.AreEqual("0", Texte("ValeurAtt"));
			// Chaque race a ses propres noms.
			Hashtable noms = new Hashtable();
			foreach(string race in ((ComboBox)Champ("comboBox1")).Items)
			{
				((ComboBox)Champ("comboBox1")).SelectedItem = race;
				noms[Etiquette("tabLabelDef", 5)] = race;
			}
			Assert.AreEqual(12, noms.Count);
		}

		[Test]
		public void SaisieDonneLaPuissanceEtRefuseUnNombreNonEntier()
		{
			Saisir("tabBoxDef", 1, "10");
			Saisir("tabBoxDef", 6, "2");
			Assert.AreEqual("68", Texte("ValeurDef"));
			Saisir("tabBoxAtt", 0, "5");
			Assert.AreEqual("10", Texte("ValeurAtt"));
			Saisir("tabBoxDef", 3, "2.5");
			Assert.AreEqual("0", ((TextBox[])Champ("tabBoxDef"))[3].Text);
			Assert.AreEqual("68", Texte("ValeurDef"));
		}

		[Test]
		public void EnregistrerPuisAnnulerLeDernier()
		{
			Saisir("tabBoxDef", 1, "10");
			Cliquer("buttonSaveDef");
			Assert.AreEqual("40", Texte("ValeurTotaleDef"));
			Assert.AreEqual("0", ((TextBox[])Champ("tabBoxDef"))[1].Text);
			Assert.AreEqual("0", Texte("ValeurDef"));
			Saisir("tabBoxDef", 0, "10");
			Cliquer("buttonSaveDef");
			Assert.AreEqual("70", Texte("ValeurTotaleDef"));
			Cliquer("menuItemUndoDef");
			Assert.AreEqual("40", Texte("ValeurTotaleDef"));
			// Seul le dernier enregistrement s'annule : un second Annuler ne retire rien.
			Cliquer("menuItemUndoDef");
			Cliquer("menuItem9");
			StringAssert.StartsWith("Résultat de la comparaison|Puissance défensive = 40\nArchers = 40\nMélée = 0\n", (string)Dialogues.vus[0]);

			Saisir("tabBoxAtt", 0, "5");
			Cliquer("buttonSaveAtt");
			Saisir("tabBoxAtt", 1, "1");
			Cliquer("buttonSaveAtt");
			Assert.AreEqual("13", Texte("ValeurTotaleAtt"));
			Cliquer("menuItemUndoAtt");
			Assert.AreEqual("10", Texte("ValeurTotaleAtt"));
		}

		[Test]
		public void BonusSeRemplacentSansSeCumuler()
		{
			((ComboBox)Champ("comboBox1")).SelectedItem = "Nobles";
			Saisir("tabBoxDef", 11, "25");
			Cliquer("buttonSaveDef");
			Assert.AreEqual("1000", Texte("ValeurTotaleDef"));
			Cliquer("menuItemRempart");
			Assert.AreEqual("1080", Texte("ValeurTotaleDef"));
			Cliquer("menuItemMur");
			Assert.AreEqual("1060", Texte("ValeurTotaleDef"));
			Cliquer("menuItemAucune");
			Assert.AreEqual("1000", Texte("ValeurTotaleDef"));
			Cliquer("menuItemPalissade");
			Assert.AreEqual("1040", Texte("ValeurTotaleDef"));
			Saisir("tabBoxDef", 11, "25");
			Assert.AreEqual("1040", Texte("ValeurDef"));
			// L'entrée en cours suit le bonus, et le total enregistré ensuite garde le bonus.
			Cliquer("menuItemRempart");
			Assert.AreEqual("1080", Texte("ValeurDef"));
			Cliquer("buttonSaveDef");
			Assert.AreEqual("2160", Texte("ValeurTotaleDef"));
			// Annuler après un changement de bonus retire l'entrée sous le bonus coché.
			Cliquer("menuItemAucune");
			Cliquer("menuItemUndoDef");
			Cliquer("menuItem9");
			StringAssert.StartsWith("Résultat de la comparaison|Puissance défensive = 1000\nArchers = 0\nMélée = 0\nVolant = 1000", (string)Dialogues.vus[0]);
		}

		void DeuxArmees()
		{
			Saisir("tabBoxDef", 1, "10");
			Saisir("tabBoxDef", 6, "1");
			Cliquer("buttonSaveDef");
			Saisir("tabBoxAtt", 0, "5");
			Cliquer("buttonSaveAtt");
		}

		[Test]
		public void ComparaisonsSimpleEtDetaillee()
		{
			DeuxArmees();
			Cliquer("menuItemCompSimple");
			Cliquer("menuItem9");
			Assert.AreEqual("Résultat de la comparaison|Puissance défensive = 54\nPuissance offensive = 10\nDifférence(Défense-Attaque) : 44", Dialogues.vus[0]);
			StringAssert.Contains("défensive = 54\nArchers = 40\nMélée = 0\nVolant = 14", (string)Dialogues.vus[1]);
			StringAssert.Contains("offensive = 10\nArchers = 0\nMélée = 10\nVolant = 0", (string)Dialogues.vus[1]);
			StringAssert.EndsWith("archers = 40\nDifférence mélée = -10\nDifférence volant = 14", (string)Dialogues.vus[1]);
		}

		[Test]
		public void FichierEnregistrerSousNouveauOuvrirEnregistrer()
		{
			DeuxArmees();
			string chemin = Path.Combine(dossier, "armees");
			Dialogues.Repondre(Champ("saveFileDialog1"), chemin);
			Cliquer("menuItemSaveAs");
			XmlDocument doc = new XmlDocument();
			doc.Load(chemin + ".xml");
			Assert.AreEqual("40 0 14 54", doc.DocumentElement.FirstChild.InnerText);

			Dialogues.Repondre(DialogResult.No);
			Cliquer("menuItem5");
			Assert.AreEqual("54", Texte("ValeurTotaleDef"));
			Dialogues.Repondre(DialogResult.Yes);
			Cliquer("menuItem5");
			Assert.AreEqual("0", Texte("ValeurTotaleDef"));
			Assert.AreEqual("0", Texte("ValeurTotaleAtt"));

			Dialogues.Repondre(Champ("openFileDialog1"), chemin + ".xml", DialogResult.Yes);
			Cliquer("menuItemOpen");
			Assert.AreEqual("54", Texte("ValeurTotaleDef"));
			Assert.AreEqual("10", Texte("ValeurTotaleAtt"));

			// Le nom est connu : Enregistrer écrit sans demander.
			Saisir("tabBoxAtt", 0, "1");
			Cliquer("buttonSaveAtt");
			Cliquer("menuItemSave");
			doc.Load(chemin + ".xml");
			Assert.AreEqual("0 12 0 12", doc.DocumentElement.LastChild.InnerText);
			Assert.AreEqual(3, Dialogues.vus.Count);
		}

		[Test]
		public void OuvrirUnFichierNonValide()
		{
			string chemin = Path.Combine(dossier, "faux.xml");
			File.WriteAllText(chemin, "pas une armée");
			Dialogues.Repondre(Champ("openFileDialog1"), chemin, DialogResult.Yes);
			Cliquer("menuItemOpen");
			Assert.AreEqual("Erreur|Fichier nom valide", Dialogues.vus[1]);
		}

		[Test]
		public void APropos()
		{
			Cliquer("menuItemPropos");
			StringAssert.StartsWith("A Propos du Comparateur de puissance|Bahagon - Comparateur de puissance", (string)Dialogues.vus[0]);
		}
	}
}
