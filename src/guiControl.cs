/*
 * Computes a button scale factor through shared static fields: buttoncalculations runs four steps
 * in order, and each step stores a result that later steps read, so zfun needs xfun and ydashfun
 * to run first.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

	public static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	
	public static void xfun(float buttonwidth, float buttonheight) {
		xval = buttonwidth/buttonheight;
	}
	public static void xdashfun(float buttonwidth, float pageres, float minscreen) {
		xdashval = buttonwidth * minscreen / pageres;
	}
	public static void ydashfun(float minscreen, float xdashval) {
		ydashval = minscreen / xdashval;
	}
	public static void zfun() {
		zval = xval*ydashval;
	}

	public static void  buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen) {
			xfun(buttonwidth,buttonheight);
			xdashfun(buttonwidth,pageres,minscreen);
			ydashfun(minscreen, xdashval);
			// zval reduces to pageres/buttonheight. For example, width 200, height 50, pageres 800
			// and minscreen 400 give xval 4, xdashval 100, ydashval 4 and zval 16.
			zfun();
		
	}


}
