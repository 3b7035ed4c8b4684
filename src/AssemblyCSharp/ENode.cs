using System;
using System.Collections.Generic;

namespace AssemblyCSharp{
	public class ENode
	{
		public static int[,] choice = new int[8,8];
		public int[,] board;
		private bool cap;

		/// <summary>
		/// Picks the k1 move whose worst k0 answer leaves k1 the most material.
		/// </summary>
		public int[,] decide()
		{
			List<int[,]> m = moves(board, 2);
			EAI.eating = cap;
			int best = int.MinValue;
			foreach(int[,] a in m)
			{
				int worst = int.MaxValue;
				foreach(int[,] b in moves(a, 1))
					worst = Math.Min(worst, value(b));
				if(worst > best)
				{
					best = worst;
					choice = a;
				}
			}
			return choice;
		}

		/// <summary>
		/// The boards after each move of side p (1 k0, 2 k1); captures are forced.
		/// </summary>
		private List<int[,]> moves(int[,] b, int p)
		{
			List<int[,]> steps = new List<int[,]>(), jumps = new List<int[,]>();
			for(int i=0;i<8;i++)
			{
				for(int j=0;j<8;j++)
				{
					if(b[i,j]!=p && b[i,j]!=p+2)
						continue;
					jump(b, i, j, jumps);
					for(int dr=-1;dr<2;dr+=2)
						for(int dc=-1;dc<2;dc+=2)
							if(may(b[i,j], dr) && on(i+dr, j+dc) && b[i+dr,j+dc]==0)
								steps.Add(put(b, i, j, i+dr, j+dc));
				}
			}
			cap = jumps.Count > 0;
			return cap ? jumps : steps;
		}

		/// <summary>
		/// Adds each board where the piece on (i,j) ends a capture; it jumps on until it can't or is
		/// crowned.
		/// </summary>
		private bool jump(int[,] b, int i, int j, List<int[,]> l)
		{
			bool any = false;
			for(int dr=-1;dr<2;dr+=2)
			{
				for(int dc=-1;dc<2;dc+=2)
				{
					int r = i+2*dr, c = j+2*dc;
					if(!may(b[i,j], dr) || !on(r, c) || b[r,c]!=0 || b[i+dr,j+dc]<1 || b[i+dr,j+dc]%2==b[i,j]%2)
						continue;
					int[,] a = put(b, i, j, r, c);
					a[i+dr,j+dc] = 0;
					any = true;
					if(a[r,c]!=b[i,j] || !jump(a, r, c, l))
						l.Add(a);
				}
			}
			return any;
		}

		// Men (1, 2) go one way, kings (3, 4) both.
		private static bool may(int x, int dr)
		{
			return x>2 || dr==(x==1 ? 1 : -1);
		}

		private static bool on(int r, int c)
		{
			return r>=0 && r<8 && c>=0 && c<8;
		}

		private static int[,] put(int[,] b, int i, int j, int r, int c)
		{
			int[,] a = (int[,])b.Clone();
			int x = a[i,j];
			a[i,j] = 0;
			a[r,c] = (x==1 && r==7) || (x==2 && r==0) ? x+2 : x;
			return a;
		}

		private static int value(int[,] b)
		{
			int v = 0;
			foreach(int x in b)
				v += x==2 ? 1 : x==4 ? 2 : x==1 ? -1 : x==3 ? -2 : 0;
			return v;
		}
	}
}
