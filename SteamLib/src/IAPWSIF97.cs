/*
 * Declares physical constants and a large set of mutable instance fields for IAPWSIF97, with no
 * methods of its own. The constants are compile-time values shared by every instance. Each field
 * is per-instance state that starts at 0.0, or null for the one string, and keeps whatever was
 * last written to it. Because the state lives in fields rather than in locals or return values,
 * one instance holds one set of values at a time. Writes to the same instance from several threads
 * overwrite each other.
 */
namespace SteamLib
{
	public partial class IAPWSIF97
	{
		/// <summary>
		/// Value of the Boltzmann constant in J/K. Multiplied by NA it gives 1.380658e-23 ×
		/// 6.0221367e+23 ≈ 8.31451, the molar gas constant in J/(mol·K).
		/// </summary>
		public const double k = 1.380658e-23;

		/// <summary>
		/// Avogadro's number per mole. Paired with M it gives the mass of one molecule: 0.018015268
		/// / 6.0221367e+23 ≈ 2.9915e-26 kg.
		/// </summary>
		public const double NA = 6.0221367e+23;

		public const double Alpha = 1.636e-40;

		/// <summary>
		/// Value of the vacuum permittivity in F/m, equal to 1/(mu0·c²).
		/// </summary>
		public const double Epsilon0 = 8.854187817e-12;

		public const double mu = 6.138e-30;

		/// <summary>
		/// Molar mass of water in kg/mol, not g/mol. Dividing the molar gas constant by it gives
		/// 8.31451 / 0.018015268 ≈ 461.52 J/(kg·K), the specific gas constant of water.
		/// </summary>
		public const double M = 0.018015268;

		/// <summary>
		/// Unlike the constants above, these two carry no power-of-ten exponent. As with every
		/// public const here, C# copies the value into any assembly that reads it, so changing one
		/// requires recompiling those readers.
		/// </summary>
		public const double LamUV = 0.229202;

		public const double LamIR = 5.432937;

		/// <summary>
		/// The fields are public with no properties around them, so any caller can assign them
		/// directly and nothing checks units or ranges on assignment.
		/// </summary>
		public double T;

		public double P;

		public double v;

		public double h;

		public double Cp;

		public double u;

		public double s;

		public double Cv;

		public double w;

		public double Ps;

		public double Ts;

		public double alphav;

		public double kT;

		public double Gamma;

		public double GammaPi;

		public double GammaPiPi;

		public double GammaTow;

		public double GammaTowTow;

		public double GammaPiTow;

		public double Tow;

		public double v34;

		public double beta;

		public double Rho;

		/// <summary>
		/// C# names are case-sensitive, so p is a field separate from P. Likewise Temp and temp are
		/// separate fields.
		/// </summary>
		public double p;

		public double alphap;

		public double betap;

		public double P23;

		public double Temp;

		public double ThetaEqn5;

		public double PiEqn5;

		public double PiSubReg3;

		public double Psubl;

		public double Tt;

		public double Thetasubl;

		public double DelTheta;

		public double Thetaminusone;

		public double Ps1;

		public double Ps2;

		public double htempLeft1;

		public double htempRight1;

		public double h1_;

		public double PsLeft1;

		public double PsRight1;

		public double stempLeft1;

		public double stempRight1;

		public double s1_;

		public double T23;

		public double htempLeft2;

		public double h2_;

		public double s2_;

		public double htempRight2;

		public double hLeft;

		public double hRight;

		public double PBottom;

		public double PTop;

		public double hReg1to4;

		public double htempRight3;

		public double Ts23;

		public double Ps3h;

		public double hLeft3to4;

		public double hRight3to4;

		public double h3ab;

		public double T3a;

		public double T3b;

		public double P_;

		public double T_;

		public double PRight3;

		public double T2a;

		public double T2b;

		public double T2c;

		public double P2bc;

		public double h2bc;

		public double h2aLeft2;

		public double Ts2a;

		public double Titeration;

		public double sLeft1;

		public double sRight1;

		public double sReg1To4;

		public double T_ps1;

		public double Ps3_s;

		public double sc;

		public double T3a_s;

		public double T3b_s;

		public double sRight3;

		public double sLeft2a;

		public double sRight2a;

		public double Z;

		public double h_1;

		public double h_2;

		public double HelmFree;

		public double JouleThomCoeff;

		public double IsoJouleThomCoeff;

		public double IsenExp;

		public double deltaT;

		public double Pr;

		public double ThermDiff;

		public double KinVis;

		public double Fugacity;

		public double Inputvar1;

		public double Inputvar2;

		public double VapFract;

		public double htwophase;

		public double vtwophase;

		public double stwophase;

		public double hL;

		public double hV;

		public double sL;

		public double sV;

		public double vL;

		public double vV;

		public double Phi1;

		public double Phi2;

		public double Delta1;

		public double Delta2;

		public double DenApprox;

		public double density1;

		public double density2;

		public double Psaturation;

		public double h2aLeft;

		public double h2aRight;

		public double P2c_hs;

		public double PB23;

		public double Lam;

		/// <summary>
		/// These four public fields are distinct from the private dv_dT_P, dv_dP_T, dP_dT_v and
		/// dP_dv_T declared further down. Writing one does not change the other.
		/// </summary>
		public double dvdT_P;

		public double dvdP_T;

		public double dPdT_v;

		public double dPdv_T;

		public double Derivatives;

		/// <summary>
		/// Private, so only members of IAPWSIF97 can read or set it, unlike the public fields
		/// around it.
		/// </summary>
		private double Tmelt;

		/// <summary>
		/// The only reference-typed field, so it holds null rather than an empty string until
		/// assigned. Code that reads it first has to allow for null.
		/// </summary>
		public string Phase;

		/// <summary>
		/// The fields from h1 to Lamda_2 come in nine pairs ending in 1 and 2. They are separate
		/// from h_1, h_2, h1_, h2_, s1_ and s2_, which have similar names.
		/// </summary>
		public double h1;

		public double h2;

		public double s1;

		public double s2;

		public double u1;

		public double u2;

		public double w1;

		public double w2;

		public double Cp1;

		public double Cp2;

		public double Cv1;

		public double Cv2;

		public double GibbsFreeEnergy1;

		public double GibbsFreeEnergy2;

		public double Eta1;

		public double Eta2;

		public double Lamda_1;

		public double Lamda_2;

		public double Pi;

		public double Theta;

		public double Eqn5Pi;

		public double Eqn5P;

		public double Eqn6T;

		public double hgiven;

		public double GibbsFree;

		public double GammaTow_Pi;

		public double h2ab_s;

		public double Gamma0;

		public double Gamma0Sum;

		public double Gammar;

		public double GammaPi0;

		public double GammaPiPi0;

		public double GammaTow0;

		public double GammaTowTow0;

		public double GammaPiTow0;

		public double GammaPir;

		public double GammaPiPir;

		public double GammaTowr;

		public double GammaTowTowr;

		public double GammaPiTowr;

		public double GammaPi0Sum;

		public double GammaPiPi0Sum;

		public double GammaTow0Sum;

		public double GammaTowTow0Sum;

		public double GammaPiTow0Sum;

		public double GammaTowr_Pi;

		public double Phi;

		public double PhiDelta;

		public double PhiDeltaDelta;

		public double PhiTow;

		public double PhiTowTow;

		public double PhiDeltaTow;

		/// <summary>
		/// The T3-prefixed fields and the shorter Tab to Txt group are independent fields. T3ab and
		/// Tab, for example, do not share storage.
		/// </summary>
		public double T3ab;

		public double T3cd;

		public double T3gh;

		public double T3ij;

		public double T3jk;

		public double T3mn;

		public double T3op;

		public double T3qu;

		public double T3rx;

		public double Tab;

		public double Tbc;

		public double Tcd;

		public double Tef;

		public double Tgh;

		public double Tij;

		public double Tjk;

		public double Tmn;

		public double TOp;

		public double Tqr;

		public double Txt;

		public double T3ef;

		public double T3uv;

		public double T3wx;

		public double T3wxomega;

		public double Delta;

		public double Rhoold;

		public double Rhonew;

		public double fnDensityR3;

		public double PhiDelta_;

		public double fnR3;

		public double fnR3_;

		public double Rho0;

		public double Rho1;

		public double RhoDiff;

		public double JDeterminant;

		public double AdjJ;

		public double Delx;

		public double PhiDelta1;

		public double PhiDelta2;

		public double PhiDeltaDelta1;

		public double PhiDeltaDelta2;

		public double Den1;

		public double Den2;

		public double PhiDelta_Tow;

		public double PhiTow_Delta;

		public double hB13_s;

		public double h_s;

		public double v3a;

		public double v3b;

		public double h3a_s;

		public double h_2c3b;

		public double h_2ab;

		public double Sigma1;

		public double Sigma2;

		public double TB23;

		public double Rho_Liq;

		public double Rho_Vap;

		public double T2a_s;

		public double T2b_s;

		public double T2c_s;

		public double s2bc;

		/// <summary>
		/// Private and separate from the public Delx and Inputvar1 fields.
		/// </summary>
		private double x;

		public double A;

		public double B;

		public double C;

		public double D;

		public double E;

		public double F;

		public double G;

		public double Shi;

		public double Shi0;

		public double Shi1;

		public double Theta1;

		public double Eta;

		public double Eta_;

		public double Lamda;

		public double Lamda0;

		public double Lamda1;

		public double Lamda2;

		public double Lamda_;

		public double A_;

		public double B_;

		public double Epsilon;

		public double AEpsilon;

		public double BEpsilon;

		public double g_;

		public double ARefIndex;

		public double Lam_;

		public double n;

		public double Sigma;

		public double Sigma_;

		public double P0;

		public double P1;

		public double Pn;

		public double PvT;

		public double vol;

		public double temp;

		public double Pressure;

		public double increment;

		public double PvT2iterate1;

		public double PvTiterate2;

		/// <summary>
		/// Declared as double rather than bool, so it starts at 0.0 and can hold any numeric value.
		/// </summary>
		public double Converged;

		public double Piterate;

		public double fx;

		private double DerivativeGibbs;

		private double DerivativeHelm;

		/// <summary>
		/// From here to df_dT_v, 32 private fields form four groups of eight, one group for each
		/// suffix _T_P, _P_T, _v_T and _T_v. Each group repeats the same eight leading names: P, T,
		/// v, u, h, s, g and f.
		/// </summary>
		private double dP_dT_P;

		private double dT_dT_P;

		private double dv_dT_P;

		private double du_dT_P;

		private double dh_dT_P;

		private double ds_dT_P;

		private double dg_dT_P;

		private double df_dT_P;

		private double dP_dP_T;

		private double dT_dP_T;

		private double dv_dP_T;

		private double du_dP_T;

		private double dh_dP_T;

		private double ds_dP_T;

		private double dg_dP_T;

		private double df_dP_T;

		private double dP_dv_T;

		private double dT_dv_T;

		private double dv_dv_T;

		private double du_dv_T;

		private double dh_dv_T;

		private double ds_dv_T;

		private double dg_dv_T;

		private double df_dv_T;

		private double dP_dT_v;

		private double dT_dT_v;

		private double dv_dT_v;

		private double du_dT_v;

		private double dh_dT_v;

		private double ds_dT_v;

		private double dg_dT_v;

		private double df_dT_v;

		private double dz_dx_yGibbs;

		/// <summary>
		/// Private and separate from the public v and vol fields, so assigning one leaves the
		/// others unchanged.
		/// </summary>
		private double volume;

		private double dz_dx_yHelm;
	}
}
