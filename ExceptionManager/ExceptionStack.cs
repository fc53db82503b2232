using System;
using System.Reflection;
using System.Data;
using System.Resources;
using System.Collections;

namespace ExceptionManager
{
	/// <summary>
	/// This class handles exceptions.
	/// Current exception is the last exception logged in ExceptionStack.
	/// All possible exception info. that might occur are stored in respective message file. 
	/// For all errors encountered, error code, error source and error info should be logged to ExceptionStack using AddException method.
	/// GetAllExceptions method retrieves error messages from respective message file using error codes.
	/// This is important because a user exception may occur at any level. a single exception may also indicate many other exceptions,e.g:
	/// a login error exception can indicate:
	/// direct exception: 2001= Login error
	/// where as many other exceptions:
	/// 1001= Database not connected
	/// 2005= Access violation
	/// So except fot the last user exception logged, all others exceptions are part of ErrStack. one can also retrieve all user exceptions that occurred using ErrStack.
	/// </summary>
	public class ExceptionStack
	{
		private const char colSeperator = 'Å';
		/// <summary>
		/// Static, so every instance shares one stack; entries stay until ClearErrStack is called.
		/// </summary>
		private static ArrayList arrErrStack = new ArrayList();
		public static string currException;
	    public ExceptionStack()
		{
		}
		public string LastException
		{
			get
			{
				return currException;
			}
			set
			{
				currException = value;
			}
		}
		public void ClearErrStack()
		{
			arrErrStack.Clear();
		}

		public void AddException(string errCode, string source, string details)
		{
			// Code "-1" means no resource code exists, so the details text becomes the last
			// exception instead.
			if(errCode != "-1")
				currException = errCode;
			else
				currException = details;

			// Stored as one string joined by the separator; GetAllExceptions splits it back into
			// code, source and details, so a separator inside any part shifts or adds fields.
			String strAllExcpInfo = errCode + colSeperator + source + colSeperator + details ;
			arrErrStack.Add(strAllExcpInfo);
		}
		
		public DataSet GetAllExceptions()
		{
			DataSet DataSetStack = new DataSet();
			DataTable DataTableErrors = new DataTable();
		
			DataRow RowErrors;
			DataColumn ColErrors = new DataColumn();
			
			ColErrors.ColumnName = "Sl.No";
			ColErrors.DataType = System.Type.GetType("System.String");
			DataTableErrors.Columns.Add(ColErrors);
			ColErrors = null;
			
			ColErrors = new DataColumn();
			ColErrors.ColumnName = "Description";
			ColErrors.DataType = System.Type.GetType("System.String");
			DataTableErrors.Columns.Add(ColErrors);
			ColErrors = null;

			ColErrors = new DataColumn();
			ColErrors.ColumnName = "Source";
			ColErrors.DataType = System.Type.GetType("System.String");
			DataTableErrors.Columns.Add(ColErrors);
			ColErrors = null;

			ColErrors = new DataColumn();
			ColErrors.ColumnName = "Details";
			ColErrors.DataType = System.Type.GetType("System.String");
			DataTableErrors.Columns.Add(ColErrors);
			ColErrors = null;


			String errInfo;
			
			String[] strTmp;
			 
			ResourceManager rmLanguages;
			
			try
			{			
			try
			{
				rmLanguages = new ResourceManager("Multilingual.English", Assembly.LoadWithPartialName("Multilingual"));
				for(int iCountStack=0; iCountStack<arrErrStack.Count; iCountStack++)
				{
					RowErrors = DataTableErrors.NewRow();
					errInfo = arrErrStack[iCountStack].ToString();
					// A blank entry still adds a row, but with every column left null.
					if(!errInfo.Trim().Equals(string.Empty))
					{
						strTmp = errInfo.Split('Å');
						// Sl.No is the zero-based position in the stack.
						RowErrors[0] = iCountStack.ToString();
						
						if(strTmp[0].ToString() != "-1")
						{
							// GetString returns null when no resource has this code, which leaves
							// Description null.
							RowErrors[1] = rmLanguages.GetString(strTmp[0].ToString());
							// Resource text holds a literal backslash-n, which is turned into a
							// real line break here.
							if(RowErrors[1] != null)
								RowErrors[1] = RowErrors[1].ToString().Replace(@"\n", "\n");
						}
						else
						{
							// For code "-1" the description is just "-1"; the real text stays in
							// Details.
							RowErrors[1] = strTmp[0].ToString();
						}
						
						//Added to set source 
						RowErrors[2] = strTmp[1].ToString();
						RowErrors[3] = strTmp[2].ToString();
					}
					DataTableErrors.Rows.Add(RowErrors);
				}
			}
			catch(Exception exc)
			{				
				// Any failure, such as a missing resource assembly, appends one row with code "-2"
				// after the rows already built.
				RowErrors = DataTableErrors.NewRow();

				RowErrors[0] = "0";
				RowErrors[1] = "-2";  
				RowErrors[2] = "ExceptionManager.GetAllExceptions()";  
				RowErrors[3] = exc.Message; 

				DataTableErrors.Rows.Add(RowErrors);
			}

			}
			finally
			{
				rmLanguages = null;
				strTmp = null;
				ColErrors = null;
				RowErrors = null;				
			}

			DataSetStack.Tables.Add(DataTableErrors);

			return DataSetStack;
		}

		public String GetExceptions(String errCode, String source)
		{
			String strMessage = errCode;
			try
			{
			// Returns "-1" when the code has no resource, and the exception message plus stack
			// trace if the lookup throws.
			ResourceManager rmLanguages = new ResourceManager("Multilingual.English", Assembly.LoadWithPartialName("Multilingual"));

			strMessage = rmLanguages.GetString(errCode);
			if(strMessage != null)
				strMessage = strMessage.Replace(@"\n", "\n");
			else
				strMessage = "-1";
			rmLanguages = null;
			}
			catch(Exception e)
			{
				strMessage = e.Message + e.StackTrace;
			}

			return strMessage;
		}


	}
}
