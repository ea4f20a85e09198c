using System;
using System.Collections;
using UnityEngine;

public class stringComparer : IComparer
{
    /// <summary>
    /// Orders level names by the digits they contain, e.g. "level10" after "level9", where plain
    /// text order puts "level10" first.
    /// </summary>
    public int Compare( System.Object tx, System.Object ty)     //Sortirnje stringova
    {
		try
		{
	      string x = (string) tx;		//Izbacuje se iz  imena okline jos se iz tog imena moraju izdvojiti brojevi
		  string y = (string) ty;
		  string first =string.Empty;
		  for(int i=0; i<x.Length; i++)
		  {
			if(System.Char.IsDigit(x[i]))
				{
					first+=x[i];
				}	
		  }
		  
		  string second = string.Empty;
		  for(int i=0; i<y.Length; i++)
		  {
			if(System.Char.IsDigit(y[i]))
				{
					second+=y[i];
				}	
		  }
		  
		// A name with no digits leaves an empty string, int.Parse throws, and the catch treats the
		// pair as equal.
		int firstInt = int.Parse(first);
		int secondInt = int.Parse(second);
	      return firstInt.CompareTo(secondInt);
		}
		catch{
			return 0;
		}
    }

}
