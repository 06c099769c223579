/*
 * Writes feature and product lists to a file in one of five layouts: two XML layouts, CSV, a C
 * header of #define lines, and a header holding two enum declarations. Each public Export method
 * builds the whole XmlDocument or text in memory, then passes it to one write call and returns
 * whether that write succeeded. XML goes through WriteXmlToFile; text goes through
 * Helpers.WriteTextToFile. The private static helpers share no state: CreateAccElement and
 * CreateXmlElement build one element per item, WriteHeader writes the banner for both header
 * layouts, and ReplaceIlegalChars turns a name into identifier characters. In every layout,
 * features are keyed by Identifier and products by ProductScope.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using Aladdin.VendorCenter.FactoryDB;
using Aladdin.Utilities.AksUtils;
using Aladdin.Utilities.AksUtils.Rtf;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	/// <summary>
	/// Has no fields, so one instance can run any number of exports in any order.
	/// </summary>
	class PrilerenExport
	{
		/// <summary>
		/// Chooses which tag set the element builders use for an item.
		/// </summary>
		private enum NodeType
		{
			Feature,
			Product
		}

		#region Data

		/// <summary>
		/// Each header line is followed by rows of the form "name",id, written by ExportCSV.
		/// </summary>
		private const string CSV_HEADER_FEATURES = "Feature Name, Feature ID";
		private const string CSV_HEADER_PRODUCTS = "Product Name, Product ID";
		/// <summary>
		/// The #define forms are used by ExportC; the _CPP forms are enum member prefixes in
		/// ExportCPP.
		/// </summary>
		private const string FEATURE_NAME = "#define HASP_FEATURE_";
		private const string FEATURE_NAME_CPP = "HASP_FEATURE_";
		/// <summary>
		/// Prefix of the include-guard macro, which ExportC and ExportCPP complete with a new GUID.
		/// </summary>
		private const string GUID_HEADER = "HASP_";
		private const string PRODUCT_NAME = "#define HASP_PRODUCT_";
		private const string PRODUCT_NAME_CPP = "HASP_PRODUCT_";

		/// <summary>
		/// Lower-case tags belong to the vendordescription layout of ExportAccXML.
		/// </summary>
		private const string TAG_ACC_FEATURE = "feature";
		private const string TAG_ACC_ID = "id";
		private const string TAG_ACC_NAME = "name";
		private const string TAG_ACC_PRODUCT = "product";
		/// <summary>
		/// Capitalised tags belong to the Features layout of ExportXML.
		/// </summary>
		private const string TAG_FEATURE = "Feature";
		private const string TAG_FEATURE_ID = "FeatureID";
		private const string TAG_FEATURE_NAME = "FeatureName";
		private const string TAG_PRODUCT = "Product";
		private const string TAG_PRODUCT_ID = "ProductID";
		private const string TAG_PRODUCT_NAME = "ProductName";


		#endregion

		#region Service

		//////////////////////////////////////////////////////////////////////
		private static void WriteHeader(StringBuilder refSb, string inFilePath)
		{
			// LastIndexOf returns -1 when there is no separator, so Substring(0) keeps the whole
			// string; "C:\out\keys.h" gives "keys.h".
			int tmpIndex = inFilePath.LastIndexOf(Path.DirectorySeparatorChar);
			string fileName = inFilePath.Substring(tmpIndex + 1);
			refSb.AppendLine("/*******************************************************************");
			refSb.AppendLine("*              File Name: " + fileName);
			refSb.AppendLine("*");
			refSb.AppendLine("* This file was generated automatically by Sentinel HASP Business Studio");
			// Local time, formatted by the current culture, so each export gets a different
			// banner.
			refSb.AppendLine("* on the " + DateTime.Now);
			refSb.AppendLine("*");
			refSb.AppendLine("* It is not advisable to change this file manually.");
			refSb.AppendLine("*");
			refSb.AppendLine("*******************************************************************/");
			refSb.AppendLine();
		}

		//////////////////////////////////////////////////////////////////////
		private static void ReplaceIlegalChars(ref string inData)
		{
			// Null or empty names are returned unchanged.
			if (String.IsNullOrEmpty(inData))
				return;
			for (int index = 0; index < inData.Length; index++)
			{
				bool isLetOrDigit = Char.IsLetterOrDigit(inData, index);
				if (isLetOrDigit == false)
				{
					// Replace swaps every occurrence of that character at once, and the string
					// keeps its length, so the index stays valid; "A-B C" becomes "A_B_C".
					// IsLetterOrDigit accepts Unicode letters, so an accented letter is kept.
					inData = inData.Replace(inData[index], '_');
				}

			}
		}

		//////////////////////////////////////////////////////////////////////
		private static XmlElement CreateXmlElement(XmlDocument inXmlDocument, 
													string inName,
													string inID, 
													NodeType inType)
		{
			XmlElement retVal = null, nameElem = null, idElem = null;

			// Only Feature and Product fill the three elements; for any other value they stay
			// null.
			XmlNodeType(inXmlDocument, inType, ref retVal, ref nameElem, ref idElem);

			nameElem.InnerText = inName;
			idElem.InnerText = inID;

			// Name comes before id in this layout, the reverse of CreateAccElement.
			retVal.AppendChild(nameElem);
			retVal.AppendChild(idElem);
			return retVal;
		}        

		///////////////////////////////////////////////////////////////////////////
		private static void XmlNodeType(XmlDocument inXmlDocument, NodeType inType,
											ref XmlElement node, ref XmlElement name, ref XmlElement id)
		{
			switch (inType)
			{
				case NodeType.Feature:
					node = inXmlDocument.CreateElement(TAG_FEATURE);
					name = inXmlDocument.CreateElement(TAG_FEATURE_NAME);
					id = inXmlDocument.CreateElement(TAG_FEATURE_ID);
					break;

				case NodeType.Product:
					node = inXmlDocument.CreateElement(TAG_PRODUCT);
					name = inXmlDocument.CreateElement(TAG_PRODUCT_NAME);
					id = inXmlDocument.CreateElement(TAG_PRODUCT_ID);
					break;
				default:
					break;
			}

		}

		///////////////////////////////////////////////////////////////////////////
		private static string GetNodeStringByType(NodeType inType)
		{
			string retVal = string.Empty;

			switch (inType)
			{
				case NodeType.Feature:
					retVal = TAG_ACC_FEATURE;
					break;
				case NodeType.Product:
					retVal = TAG_ACC_PRODUCT;
					break;
				default:
					break;
			}
			return retVal;

		}

		///////////////////////////////////////////////////////////////////////////
		private static XmlElement CreateAccElement(XmlDocument inXmlDocument, string inID, 
													string inName, NodeType inType)
		{
			// The outer tag is "feature" or "product", but the child tags are the same for both.
			string nodeName = GetNodeStringByType(inType);
			XmlElement node = inXmlDocument.CreateElement(nodeName);
			XmlElement featureID = inXmlDocument.CreateElement(TAG_ACC_ID);
			XmlElement featureName = inXmlDocument.CreateElement(TAG_ACC_NAME);
			featureID.InnerText = inID;
			featureName.InnerText = inName;

			node.AppendChild(featureID);
			node.AppendChild(featureName);

			return node;
		}

		private static bool WriteXmlToFile(string inFilePath, XmlDocument xmlDocument)
		{
			bool retVal = false;
			FileStream fileStream = null;
			// FileMode.Create truncates an existing file. The constructor is outside the try, so a
			// failure to open throws to the caller, while a failure in Save is swallowed and
			// reported as false.
			fileStream = new FileStream(inFilePath, FileMode.Create, FileAccess.ReadWrite);
			try
			{
			    xmlDocument.Save(fileStream);
			    retVal = true;
			}
		    catch
		    {
		    }
			finally
		    {
		        // Runs whether Save succeeded or threw, so the file handle is released on both
		        // paths.
		        fileStream.Close();		       
		    }
		    return retVal;
		}
		#endregion

		#region Main API

		//////////////////////////////////////////////////////////////////////
		public bool ExportAccXML(string inFilePath, List<IFeature> inFeatures, 
									List<IProduct> inProducts, IVendor inVendor)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// The empty standalone argument omits that attribute from the declaration.
			XmlDeclaration declElem = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", String.Empty);
			XmlNode rootNode = xmlDocument.CreateElement("vendordescription");
			// PrependChild keeps the declaration ahead of the root element.
			xmlDocument.PrependChild(declElem);
			xmlDocument.AppendChild(rootNode);

			// Vendor is optional here; without it the root holds only feature and product
			// elements.
			if (inVendor != null)
			{
				XmlElement vendorIdElem = xmlDocument.CreateElement("vendorid");
				XmlElement vendorNameElem = xmlDocument.CreateElement("vendorname");
				vendorIdElem.InnerText = inVendor.VendorIdentifier.ToString();
				vendorNameElem.InnerText = inVendor.Name;
				rootNode.AppendChild(vendorIdElem);
				rootNode.AppendChild(vendorNameElem);
			}

			foreach (IFeature singleFeature in inFeatures)
			{
				XmlNode elem = CreateAccElement(xmlDocument, singleFeature.Identifier.ToString(),
					singleFeature.Name, NodeType.Feature);
				rootNode.AppendChild(elem);
			}

			foreach (IProduct singleProduct in inProducts)
			{
				// The product's id text comes from ProductScope, not from an Identifier.
				XmlNode elem = CreateAccElement(xmlDocument, singleProduct.ProductScope.ToString(),
					singleProduct.Name, NodeType.Product);
				rootNode.AppendChild(elem);
			}
			bool isXmlWritten = WriteXmlToFile(inFilePath, xmlDocument);
				   			  
			return isXmlWritten;
		}

		//////////////////////////////////////////////////////////////////////
		public bool ExportXML(string inFilePath, List<IFeature> inFeatures, List<IProduct> inProducts)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// This layout has no encoding attribute and is marked standalone="yes".
			XmlDeclaration declElem = xmlDocument.CreateXmlDeclaration("1.0", string.Empty, "yes");
			// Product elements are also placed under this root named Features.
			XmlNode rootNode = xmlDocument.CreateElement("Features");
			xmlDocument.PrependChild(declElem);
			xmlDocument.AppendChild(rootNode);

			foreach (IFeature singleFeature in inFeatures)
			{
				XmlNode elem = CreateXmlElement(xmlDocument, singleFeature.Name, 
					singleFeature.Identifier.ToString(), NodeType.Feature);
				rootNode.AppendChild(elem);
			}

			foreach (IProduct singleProduct in inProducts)
			{
				XmlNode elem = CreateXmlElement(xmlDocument, singleProduct.Name, 
								singleProduct.ProductScope.ToString(), NodeType.Product);
				rootNode.AppendChild(elem);
			}
			bool isXmlWritten = WriteXmlToFile(inFilePath, xmlDocument);
		
			return isXmlWritten;
		}

		//////////////////////////////////////////////////////////////////////
		public bool ExportCSV(string inFilePath, List<IFeature> inFeatures, List<IProduct> inProducts)
		{                       
            StringBuilder sbCSV = new StringBuilder();
			sbCSV.AppendLine(CSV_HEADER_FEATURES);
			foreach (IFeature singleFeature in inFeatures)
			{
				// The name is quoted with inner quotes doubled, and a null name becomes empty; Pro
				// "X" with id 12 gives "Pro ""X""",12. The id is written unquoted.
				string stringToWrite = string.Format("\"{0}\",{1}", (singleFeature.Name ?? string.Empty).Replace("\"", "\"\""), singleFeature.Identifier);
                sbCSV.AppendLine(stringToWrite);
			}
            // An empty line separates the feature section from the product section.
            sbCSV.AppendLine("");
            sbCSV.AppendLine(CSV_HEADER_PRODUCTS);
			foreach (IProduct singleProduct in inProducts)
			{
                string stringToWrite = string.Format("\"{0}\",{1}", (singleProduct.Name ?? string.Empty).Replace("\"", "\"\""), singleProduct.ProductScope);
                sbCSV.AppendLine(stringToWrite);
			}
            bool isExported = Helpers.WriteTextToFile(inFilePath, sbCSV.ToString());
			return isExported;
		}

		//////////////////////////////////////////////////////////////////////
		public bool ExportC(string inFilePath, List<IFeature> inFeatures, List<IProduct> inProducts)
		{
			// A new GUID is made on every call, so the guard macro differs between exports. Dashes
			// become underscores and hex letters are uppercased so that the result is a valid
			// macro name.
			string guid = GUID_HEADER + Guid.NewGuid();
			guid = guid.ToUpper();
			guid = guid.Replace("-", "_");
			StringBuilder sbHeaderContent = new StringBuilder();
			WriteHeader(sbHeaderContent, inFilePath);
			sbHeaderContent.AppendLine(string.Format("#ifndef {0}", guid));
			sbHeaderContent.AppendLine(string.Format("#define {0}", guid));
			sbHeaderContent.AppendLine();

			foreach (IFeature singleFeature in inFeatures)
			{
				// Name must not be null here, since ToUpper is called on it; ExportCSV substitutes
				// empty instead. "Print report" becomes #define HASP_FEATURE_PRINT_REPORT followed
				// by its id.
				string featureName = singleFeature.Name.ToUpper();
				ReplaceIlegalChars(ref featureName);
				sbHeaderContent.Append(FEATURE_NAME);
				sbHeaderContent.Append(featureName);
				sbHeaderContent.Append(" ");
				sbHeaderContent.Append(singleFeature.Identifier.ToString());
				sbHeaderContent.AppendLine();
			}
			sbHeaderContent.AppendLine();
			sbHeaderContent.AppendLine();

			foreach (IProduct singleProduct in inProducts)
			{
				string productName = singleProduct.Name.ToUpper();
				ReplaceIlegalChars(ref productName);
				sbHeaderContent.Append(PRODUCT_NAME);
				sbHeaderContent.Append(productName);
				sbHeaderContent.Append(" ");
				sbHeaderContent.Append(singleProduct.ProductScope.ToString());
				sbHeaderContent.AppendLine();
			}
			sbHeaderContent.AppendLine();
			// The #endif repeats the guard name inside a comment so it can be matched with its
			// #ifndef.
			sbHeaderContent.AppendLine(string.Format("#endif /*{0}*/", guid));
			bool isExported = Helpers.WriteTextToFile(inFilePath, sbHeaderContent.ToString());            
			return isExported;
		}

		//////////////////////////////////////////////////////////////////////
		public bool ExportCPP(string inFilePath, List<IFeature> inFeatures, List<IProduct> inProducts, IVendor inVendor)
		{
			string guid = GUID_HEADER + Guid.NewGuid().ToString();
			guid = guid.ToUpper();
			guid = guid.Replace("-", "_");
			StringBuilder sbHeaderContent = new StringBuilder();
			WriteHeader(sbHeaderContent, inFilePath);
			sbHeaderContent.AppendLine(string.Format("#ifndef {0}", guid));
			sbHeaderContent.AppendLine(string.Format("#define {0}", guid));
			sbHeaderContent.AppendLine();
			// inVendor is dereferenced without a check, unlike in ExportAccXML. A vendor
			// identifier of 5 gives enum hasp_features_5.
			string tmpCommentOpen = string.Format("enum hasp_features_{0}", inVendor.VendorIdentifier);
			string tmpCommentClose = string.Format("/*{0}*/", tmpCommentOpen);
			sbHeaderContent.AppendLine(tmpCommentClose);
			sbHeaderContent.AppendLine(tmpCommentOpen);
			sbHeaderContent.AppendLine("{");
			foreach (IFeature singleFeature in inFeatures)
			{
				// A comma and line break go before each entry whose first index in the list is not
				// 0, so the last member has no trailing comma. For example: "    HASP_FEATURE_A =
				// 1," then "    HASP_FEATURE_B = 2".
				if (inFeatures.IndexOf(singleFeature) != 0)
				{
					sbHeaderContent.Append(",");
					sbHeaderContent.AppendLine();
				}
				string featureName = singleFeature.Name.ToUpper();
				ReplaceIlegalChars(ref featureName);
				sbHeaderContent.Append("    ");
				sbHeaderContent.Append(FEATURE_NAME_CPP);
				sbHeaderContent.Append(featureName);
				sbHeaderContent.Append(" = ");
				sbHeaderContent.Append(singleFeature.Identifier.ToString());
			}
			// With an empty list, the enum body between the braces is empty.
			sbHeaderContent.AppendLine();
			sbHeaderContent.Append("}; ");
			sbHeaderContent.Append(tmpCommentClose);
			sbHeaderContent.AppendLine(); sbHeaderContent.AppendLine();
			tmpCommentOpen = string.Format("enum hasp_products_{0}", inVendor.VendorIdentifier);
			tmpCommentClose = string.Format("/*{0}*/", tmpCommentOpen);
			sbHeaderContent.AppendLine(tmpCommentClose);
			sbHeaderContent.AppendLine(tmpCommentOpen);
			sbHeaderContent.AppendLine("{");
			foreach (IProduct singleProduct in inProducts)
			{
				if (inProducts.IndexOf(singleProduct) != 0)
				{
					sbHeaderContent.Append(",");
					sbHeaderContent.AppendLine();
				}
				// Although named featureName, this variable holds the product name, converted the
				// same way as feature names.
				string featureName = singleProduct.Name.ToUpper();
				ReplaceIlegalChars(ref featureName);
				sbHeaderContent.Append("    ");
				sbHeaderContent.Append(PRODUCT_NAME_CPP);
				sbHeaderContent.Append(featureName);
				sbHeaderContent.Append(" = ");
				sbHeaderContent.Append(singleProduct.ProductScope.ToString());
			}
			sbHeaderContent.AppendLine();
			sbHeaderContent.Append("}; ");
			sbHeaderContent.Append(tmpCommentClose);
			sbHeaderContent.AppendLine(); sbHeaderContent.AppendLine();
			sbHeaderContent.AppendLine(string.Format("#endif /*{0}*/", guid));
			bool isExported = Helpers.WriteTextToFile(inFilePath, sbHeaderContent.ToString());
			return isExported;
		}

		#endregion

	}
}
