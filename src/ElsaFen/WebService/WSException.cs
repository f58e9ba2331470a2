/*
 * Builds SOAP exceptions whose standard detail element holds an Error element with ErrorNumber,
 * ErrorMessage and ErrorSource children, and reads the message back either from such a detail or
 * from the first line of an exception's text. ErrorMsg looks Error up in the "WSSoapException"
 * namespace, so it reads only faults raised with that webServiceNamespace.
 */
namespace ElsaFen.WebService
{
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;
	using System;
	using System.Linq;
	
	
	public static class WSException
	{
		
		// Raise an exception
		public static System.Web.Services.Protocols.SoapException RaiseException(
				string uri, string webServiceNamespace, string errorMessage,
				string errorNumber, string errorSource, int code)
		{
			// Code 0 gives a client fault and 1 a server fault; any other value leaves the fault
			// code null.
			System.Xml.XmlQualifiedName faultCodeLocation = null;
			
			switch (code)
			{
				case 0 : faultCodeLocation = System.Web.Services.Protocols.SoapException.ClientFaultCode;
					break;
				
				case 1 : faultCodeLocation = System.Web.Services.Protocols.SoapException.ServerFaultCode;
					break;

			}
			
			
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			// The outer node takes SoapException's own detail name and namespace, while Error and
			// its children use the caller's namespace.
			System.Xml.XmlNode xmldetail = xmldoc.CreateNode(System.Xml.XmlNodeType.Element,
				System.Web.Services.Protocols.SoapException.DetailElementName.Name,
				System.Web.Services.Protocols.SoapException.DetailElementName.Namespace);
			System.Xml.XmlNode xmlerrordetail = xmldoc.CreateNode(System.Xml.XmlNodeType.Element,
				"Error", 
				webServiceNamespace);
			System.Xml.XmlNode errornumber = xmldoc.CreateNode(System.Xml.XmlNodeType.Element,
				"ErrorNumber", 
				webServiceNamespace);
			System.Xml.XmlNode errormessage = xmldoc.CreateNode(System.Xml.XmlNodeType.Element,
				"ErrorMessage", 
				webServiceNamespace);
			System.Xml.XmlNode errorsource = xmldoc.CreateNode(System.Xml.XmlNodeType.Element,
				"ErrorSource", 
				webServiceNamespace);
			

			errornumber.InnerText = errorNumber;
			errormessage.InnerText = errorMessage;
			errorsource.InnerText = errorSource;
			
			// Adds attributes the error node
			xmlerrordetail.AppendChild(errornumber);
			xmlerrordetail.AppendChild(errormessage);
			xmlerrordetail.AppendChild(errorsource);
			xmldetail.AppendChild(xmlerrordetail);

			// The message is also the exception text, and uri becomes the fault actor.
			return new System.Web.Services.Protocols.SoapException(errorMessage,
				faultCodeLocation, uri, xmldetail);

		}

		// Retrieve the error message
		public static string ErrorMsg(System.Web.Services.Protocols.SoapException soapEx)
		{
			System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
			xmldoc.LoadXml(soapEx.Detail.OuterXml);

			System.Xml.XmlNamespaceManager xmlnsManager = new System.Xml.XmlNamespaceManager(xmldoc.NameTable);
			xmlnsManager.AddNamespace("errorNS",
				"WSSoapException");

			// A missing Error element or child makes SelectSingleNode return null, and the
			// InnerText reads below then throw.
			System.Xml.XmlNode node = xmldoc.DocumentElement.SelectSingleNode("errorNS:Error", xmlnsManager);
			string msgno = node.SelectSingleNode("errorNS:ErrorNumber", xmlnsManager).InnerText;
			string msg = node.SelectSingleNode("errorNS:ErrorMessage", xmlnsManager).InnerText;
			string source = node.SelectSingleNode("errorNS:ErrorSource", xmlnsManager).InnerText;

			return msg;
		}

		// Retrieve the error message
		public static string GetErrorMsg(string detail)
		{
			string retVal = string.Empty;

			// Split always yields at least one piece, so list[0] exists; e.g.
			// "System.Web.Services.Protocols.SoapException: Bad id\n   at X" returns "Bad id".
			System.Collections.Generic.List<string> list = detail.Split(new char[] { '\n' }).ToList() ;
			if (list.Count > -1) {
				retVal = list[0];
				retVal = retVal.Replace("System.Web.Services.Protocols.SoapException: ", "");
			}

			return retVal;
		}
	}
}
