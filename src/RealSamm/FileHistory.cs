/*
 * Keeps a bounded list of recent file paths, oldest first, and shows them newest first on the menu
 * items registered with add. push appends a path unless it equals the newest one, drops the oldest
 * past the limit and refreshes the menu. getFileName(int) maps a menu position back to its path.
 * writeHistory and readHistory store the limit and then the paths, one per line, and reading
 * replaces the limit with the stored one.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text;

namespace RealSamm
{
	/// <summary>
	/// FileHistory の概要の説明
	/// </summary>
	public class FileHistory
	{
		private const int max_size = 100;
		private ArrayList menuFile = new ArrayList();
		private ArrayList nameFile = new ArrayList();

		public FileHistory(int size)
		{
			// Clamps the limit to 0..100; for example 250 becomes 100 and -3 becomes 0.
			this.size = ((size > 0) ? ((size <= max_size) ? size : max_size) : 0);
		}

		public FileHistory(string file)
		{
			size = 0;
			if(File.Exists(file)==true){
				readHistory(file);
			}
		}

		public FileHistory(string file, int size)
		{
			this.size = ((size > 0) ? ((size <= max_size) ? size : max_size) : 0);
			if(File.Exists(file)==true){
				readHistory(file);
			}
		}

		public int getSize(){
			return menuFile.Count;
		}

		public void add(MenuItem menu){
			menuFile.Add(menu);
		}

		public void showMenu(){
			int i, j, n;
			string file = "";
			char[] delimiter = {'\\'};

			n = nameFile.Count;
			if(n > 0){
				// Menu item i shows path n-1-i, so item 0 is the newest; with 3 paths and 6 items
				// only items 0 to 2 change.
				for(i=0; i<menuFile.Count && i<n; i++){
					file = (string)nameFile[n-1-i];
					// Shows the last component, the file name; for "C:\a\b\c\d.sam" that is "d.sam".
					j = file.Split(delimiter).Length-1;
					((MenuItem)menuFile[i]).Text = file.Split(delimiter)[j];
					((MenuItem)menuFile[i]).Visible = true;
				}
			}
		}

		public void push(string path){

			// Only a repeat of the newest path is skipped; an equal older entry stays, so a path
			// can appear twice.
			if(nameFile.Count==0 || System.String.Compare((string)nameFile[nameFile.Count-1], path, false) != 0){
				nameFile.Add(path);
				if(nameFile.Count > size)
					nameFile.RemoveAt(0);
				showMenu();
			}
		}

		public ArrayList getList(){
			return nameFile;
		}

		public string getFileName(string file){
			char[] delimiter = {'\\'};
			if(file.Split(delimiter).Length > 0){
				for(int i=0; i<nameFile.Count; i++){
					if(System.String.Compare((string)nameFile[i], file, false) == 0)
						return file;
				}
			}
			else{
				for(int i=0; i<nameFile.Count; i++){
					if(file.Length <= ((string)nameFile[i]).Length &&
						System.String.Compare(((string)nameFile[i]).Substring(((string)nameFile[i]).Length-file.Length, file.Length), file, false) == 0)
						return (string)nameFile[i];
				}
			}
			return null;
		}

		public string getFileName(int id){
			// Id 0 is the newest path, matching showMenu; with 4 paths id 0 reads index 3 and id 4
			// gives null.
			int i = nameFile.Count-1-id;
			if(0<=i && i<nameFile.Count)
			   return (string)nameFile[i];
			return null;
		}

		public void writeHistory(string outfile)
		{
			int i;

			StreamWriter writer = new StreamWriter(outfile, false, Encoding.Default);

			writer.WriteLine(size);

			for(i=0; i<nameFile.Count; i++)
			   writer.WriteLine((string)nameFile[i]);

			writer.Close();
		}

		public void readHistory(string infile)
		{
			int i;
			string buf;

			StreamReader reader = new StreamReader(infile, Encoding.Default);

			size = System.Convert.ToInt32(reader.ReadLine());

			for(i=0; i<size; i++){
				buf = reader.ReadLine();
				// Paths of files that no longer exist are dropped; the rest go through push, which
				// keeps their stored order.
				if(File.Exists(buf))
				   push(buf);
			}

			reader.Close();

		}

		private int size;
	}
}
