/*
 * Keeps a fixed number of file paths, newest first, and shows them on menu items. The paths are
 * read from and written to a text file that holds a count line followed by one path per line. The
 * constructor sizes the arrays and loads the file. add then takes the caller's menu items and push
 * moves a path to the front; both end in showMenu, which relabels every slot.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

public class FileHistory
{
	//ファイル履歴

	private MenuItem[] mnuHist;
	private string[] strHist;
	private int num = 0;
	
	public FileHistory(string path, int maxhist)
	{
		int i;

		// A capacity below one is raised to one, so neither array is ever empty.
		if(maxhist < 1) maxhist = 1;
		this.mnuHist = new MenuItem[maxhist];
		this.strHist = new string[maxhist];
		for(i = 0; i < maxhist; i++)
		{
			this.mnuHist[i] = new MenuItem();
			this.strHist[i] = "";
		}
		this.readHistory(path);
		return;
	}

	private void readHistory(string path)
	{
		if (!File.Exists(path)) return;

		StreamReader sRead = null;
		try
		{
			sRead = new StreamReader(path, Encoding.Default);

			int num = Convert.ToInt32(sRead.ReadLine());
			// The stored count is clamped to capacity. A non-numeric first line throws, and the
			// catch below reports it in a message box.
			if (num > this.strHist.Length) num = this.strHist.Length;

			for (int i = 0; i < num; i++)
			{
				this.strHist[i] = sRead.ReadLine();		//ファイルパスを読み込む
			}
		}
		catch (Exception e)
		{
			MessageBox.Show(e.Message);
		}
		finally
		{
			if(sRead != null) sRead.Close();
		}
		return;
	}

	public void writeHistory(string path)
	{
		StreamWriter sWriter = null;
		try
		{
			sWriter = new StreamWriter(path, false, Encoding.Default);

			sWriter.WriteLine(this.strHist.Length.ToString());			//件数
			for (int i = 0; i < this.strHist.Length; i++)
			{
				sWriter.WriteLine(this.strHist[i]);		//ファイルパス
			}
		}
		catch (Exception e)
		{
			MessageBox.Show(e.Message);
		}
		finally
		{
			if(sWriter != null) sWriter.Close();
		}
		return;
	}

	public void add(MenuItem mnu)
	{
		if(num >= this.strHist.Length) return;
		this.mnuHist[num] = mnu;
		num++;
		showMenu();
		return;
	}

	private void showMenu()
	{
		for(int i = 0; i < this.strHist.Length; i++)
		{
			string file = this.strHist[i];
			// Only the text after the last backslash is shown; with no backslash, LastIndexOf
			// gives -1 and the whole path is used.
			this.mnuHist[i].Text = "&" + (i + 1).ToString() + " " + file.Substring(file.LastIndexOf("\\") + 1);
			this.mnuHist[i].Visible = (file != "");
		}
		return;
	}

	public string getFileName(int id)
	{
		if(id < 0 || id >= this.strHist.Length) return "";
		return this.strHist[id];
	}

	public void push(string fn)
	{
		int i, j;

		// An existing path moves to the front without duplicating: with a, b, c, pushing c gives
		// c, a, b, while pushing d gives d, a, b and drops c.
		for(i = 0; i < this.strHist.Length; i++)
		{
			if(this.strHist[i] == fn)
			{
				for(j = i; j > 0; j--)
				{
					this.strHist[j] = this.strHist[j - 1];
				}
				this.strHist[0] = fn;
				this.showMenu();
				return;
			}
		}
		for(j = this.strHist.Length - 1; j > 0; j--)
		{
			this.strHist[j] = this.strHist[j - 1];
		}
		this.strHist[0] = fn;
		this.showMenu();
		return;
	}
}
