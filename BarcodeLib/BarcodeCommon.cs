using System.Collections.Generic;
using System;

namespace BarcodeLib
{

	internal abstract class BarcodeCommon
	{
        #region Variables
		protected string Raw_Data = "";
		/// <summary>
		/// Grows with each Error call and is never cleared here.
		/// </summary>
		protected List<string> _Errors = new List<string>();
		#endregion

		#region Properties
		/// <summary>
        /// Returns the string that has been encoded.
		/// </summary>
        /// <example>4109210800</example>
		public string RawData{get{return(Raw_Data);}}
        /// <summary>
        /// Any errors that appeared while encoding.
        /// </summary>
		public List<string> Errors{get{return(this._Errors);}}
		#endregion

        #region Methods
		/// <summary>
		/// Records the message in Errors and then always throws, so code after a call to it does
		/// not run.
		/// </summary>
		public void Error(string ErrorMessage)
		{
			this._Errors.Add(ErrorMessage);
			throw(new Exception(ErrorMessage));
		}
        #endregion
	}
}
