/*
 * Holds one score value per creature as public static fields, so any script can read them without
 * a Scoring instance in the scene.
 */
using UnityEngine;

public class Scoring : MonoBehaviour
{


		/// <summary>
		/// These are neither const nor readonly, so any script can overwrite a value and every
		/// later reader sees it.
		/// </summary>
		public static int RabiScore=20;
		public static int FrogScore=15;
		public static int SpiderScore=35;
		public static int ChickenScore=30;
		public static int RatScore=40;
		public static int TurtuleScore=10;
		public static int SquirrelScore=55;
		public static int TigerScore=40;
		public static int StagScore=25;
		public static int GorrilaScore=50;
		public static int GirafScore=30;
		public static int BuffaloScore=40;
		public static int HyenaScore=40;
		public static int CheetahScore=55;
		public static int crocoScore=55;
		public static int zabiScore=55;

}
