/*
 * Plays the computer's turn. init builds an 8x8 grid from the live pieces in EBoard, ENode.decide
 * returns the grid after its chosen move, and implement compares the two grids. From the
 * differences it finds which k1 piece moved, where it landed and which k0 pieces it captured, then
 * starts the matching EKorkie animation coroutine. The static eating flag decides whether the move
 * is read as a simple move or a capture.
 */
using UnityEngine;

namespace AssemblyCSharp{
	public class EAI
	{
		
		public static bool eating = false; 
		/// <summary>
		/// Grid from the most recent init call; implement compares against it, so init must run
		/// before implement.
		/// </summary>
		private int[,] board = new int[8,8];
		public EAI()
		{}
		
		public void move()
		{
			ENode b = new ENode();
			b.board = init();
			implement(b.decide());
		}
		
		
		
		public void implement(int[,] a){
			if(!eating)
			{
				bool kingify = false;
				int mlc = 0, mlr = 0;
				EKorkie pk = null;
				for(int i=0;i<8;i++)
				{
					for(int j=0;j<8;j++)
					{
						if(a[i,j]!=board[i,j])
						{
							if(a[i,j] == 0)
							{
								// The square that became empty held the moving k1 piece.
								foreach(EKorkie k in EBoard.k1)
								{
									if(k.r==i && k.c==j && !k.eaten)
									{
										pk = k;
									}
								}
							}
							else if(board[i,j]==0)
							{
								// An empty square that became occupied is the landing square.
								mlc = j; mlr = i;
							}
						}
					}
				}
				// Values 3 and 4 mark kings, so a landing value above 2 on a piece that is not yet
				// a king means promotion.
				if(a[mlr,mlc]>2 && !pk.king)
				{
					kingify = true;
				}
				EKorkie.script.StartCoroutine(pk.animateMovmt(pk.c,pk.r,mlc,mlr, true,kingify));
			}
			else
			{
				EKorkie pk = null;
				int b = 0;
				bool kingify = false;
				for(int i=0;i<8;i++)
				{
					for(int j=0;j<8;j++)
					{
						// Each changed square that held 1 or 3 is a captured k0 piece; b counts
						// them to size ak.
						if(board[i,j]!=a[i,j] && (board[i,j] == 1 || board[i,j] == 3))
						{
							b++;
						}
						else if(board[i,j]!=a[i,j] && (board[i,j] == 2 || board[i,j] == 4))
						{
							foreach(EKorkie k in EBoard.k1)
							{
								if(k.r==i && k.c==j && !k.eaten)
								{
									pk = k;
								}
							}
						}
						else if(board[i,j]!=a[i,j] && board[i,j]==0 && a[i,j]==4)
						{
							kingify=true;
						}
						
					}
				}
				EKorkie[] ak = new EKorkie[b];
				for(int i=0;i<8;i++)
				{
					for(int j=0;j<8;j++)
					{
						if(board[i,j]!=a[i,j] && (board[i,j] == 1 || board[i,j] == 3))
						{
							// b counts back down, so ak is filled from its last slot to its first.
							b--;
							foreach(EKorkie k in EBoard.k0)
							{
								if(k.r==i && k.c==j && !k.eaten)
								{
									ak[b]=k;
								}
							}
						}
					}
				}
				
				
				EBoard.animating = true;
				if(pk.king){ kingify=false;}
				EKorkie.script.StartCoroutine(pk.animateEating(ak, kingify));
			}
		}
		
		/// <summary>
		/// Encoding: -1 unplayable, 0 empty, 1/3 k0 man/king, 2/4 k1 man/king; for example, row 0
		/// gets -1 at columns 0, 2, 4 and 6.
		/// </summary>
		public int[,] init()
		{
			int[,] a = new int[8,8];
			for(int i=0;i<8;i++)
			{
				for(int j=0;j<4;j++)
				{
					if(i%2==0)
					{
						a[i,2*j]=-1;
						a[i,2*j+1]=0;
						
						ENode.choice[i,2*j] = -1;
						ENode.choice[i,2*j+1] = 0;
					}
					else{
						ENode.choice[i,2*j] = 0;
						ENode.choice[i,2*j+1] = -1;
						a[i,2*j]=0;
						a[i,2*j+1]=-1;
					}
				}
			}
			foreach(EKorkie k in EBoard.k0)
			{
				if(!k.eaten && k.king)
				{
					a[k.r,k.c] = 3;
				}
				else if(!k.eaten && !k.king)
				{
					a[k.r,k.c] = 1;
				}
			}
			
			foreach(EKorkie k in EBoard.k1)
			{
				if(!k.eaten && k.king)
				{
					a[k.r,k.c] = 4;
				}
				else if(!k.eaten && !k.king)
				{
					a[k.r,k.c] = 2;
				}
			}
			
			board = a;
			
			return a;
		}
	}
}
