using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace BahagonArmee.Tests
{
	/// <summary>
	/// Répond, depuis un minuteur, aux boîtes modales de Mono pendant qu'un test attend :
	/// chaque MessageBox est notée ("titre|texte") et reçoit la réponse suivante (OK par défaut),
	/// la boîte de fichier reçoit le chemin donné, et une action attend que Form1 soit affichée.
	/// </summary>
	public class Dialogues
	{
		public static ArrayList vus = new ArrayList();
		static ArrayList reponses = new ArrayList();
		static Timer minuteur;

		public static void Repondre(params object[] r)
		{
			reponses.AddRange(r);
		}

		public static void Vider()
		{
			vus.Clear();
			reponses.Clear();
			if(minuteur == null)
			{
				minuteur = new Timer();
				minuteur.Interval = 50;
				minuteur.Tick += new EventHandler(Tick);
				minuteur.Start();
			}
		}

		public static object Champ(object o, Type t, string nom)
		{
			return t.GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Tick(object sender, EventArgs e)
		{
			object suivante = reponses.Count > 0 ? reponses[0] : null;
			foreach(Form f in new ArrayList(Application.OpenForms))
			{
				if(f.GetType().Name == "MessageBoxForm")
				{
					vus.Add(f.Text + "|" + Champ(f, f.GetType(), "msgbox_text"));
					if(suivante is DialogResult)
						reponses.RemoveAt(0);
					f.DialogResult = suivante is DialogResult ? (DialogResult)suivante : DialogResult.OK;
					return;
				}
				if(suivante is FileDialog && f == Champ(suivante, typeof(FileDialog), "form"))
				{
					string chemin = (string)reponses[1];
					reponses.RemoveRange(0, 2);
					((ComboBox)Champ(suivante, typeof(FileDialog), "fileNameComboBox")).Text = chemin;
					((Button)Champ(suivante, typeof(FileDialog), "openSaveButton")).PerformClick();
					return;
				}
				if(suivante is EventHandler && f is Form1 && f.Visible)
				{
					reponses.RemoveAt(0);
					((EventHandler)suivante)(f, EventArgs.Empty);
					return;
				}
			}
		}
	}
}
