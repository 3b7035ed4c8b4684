/*
 * Holds a checkers grid and turn flags, synchronised over a Unity NetworkView.
 */
using UnityEngine;

public class TestActor : MonoBehaviour {
	
	public int[,] board = new int[8,8];
	public bool eating;
	public bool myturn = true;
	public bool play_again;
	public bool quit;
	
	/// <summary>
	/// Places 1 on rows 0–2 and 2 on rows 5–7, 12 pieces each, on alternating columns; for example,
	/// row 0 gets columns 1, 3, 5 and 7.
	/// </summary>
	public TestActor()
	{
		for(int i=0;i<64;i++)
			board[i/8,i%8] = 0;
	    
		for(int q=0;q<=3;q++)
			board[0,2*q+1] = 1;
		for(int y=4;y<=7;y++)
			board[1,2*(y-4)] = 1;
		for(int t=8;t<=11;t++)
			board[2,2*(t-8)+1] = 1;
		
		for(int q=0;q<=3;q++)
			board[7,2*q] = 2;
		for(int y=4;y<=7;y++)
			board[6,2*(y-4)+1] = 2;
		for(int t=8;t<=11;t++)
			board[5,2*(t-8)] = 2;
		
	}
	
	// Use this for initialization
	void Start () {
	}
	
	void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		for(int i=0;i<8;i++)
		{
			for(int j=0;j<8;j++)
			{
				// Each call reads or writes depending on the stream direction, so both ends must
				// serialise the fields in this order.
				stream.Serialize(ref board[i,j]);
			}
		}
		
		stream.Serialize(ref eating);
		stream.Serialize(ref myturn);
		stream.Serialize(ref play_again);
		stream.Serialize(ref quit);
	}
}
