/*
 * Holds string constants shared by name across the program.
 */
namespace DravaDex.Models
{
	/// <summary>
	/// Represents the constants.
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// One comma-separated string; some commas are followed by a space and some are not, so
		/// splitting on ',' needs a trim.
		/// </summary>
		public const string bitvalueParamNames = "H_MAG_A, L_MAG_A, N_ROC_A, S_HARM_A, THD_A, SWELL_A, P_ROC_A,PSEQ_H_MAG_A, PSEQ_L_MAG_A, PSEQ_N_ROC_A, PSEQ_P_ROC_A,NSEQ_H_MAG_A,ZSEQ_H_MAG_A, ACTIVE_A, INACTIVE_A, ROC_A,VARS_H_MAG_A, VARS_L_MAG_A,VARS_P_ROC_A, VARS_N_ROC_A,IND_A, CAP_A";
		public const string Enable = "Enable";
		public const string Fault = "Fault";
		public const string Swing = "Swing";
		public const string Log = "Log";
		public const string Notify = "Notify";
		public const string CrossTrigger = "CrossTrigger";
		public const string Priority = "Priority";
		public const string AlamContact = "AlamContact";
	}
}
