/*
 * Converts license definitions among three forms: license XML, a flat KeyValuePairCollection, and
 * a hash string such as "Type=>SecureTimer,Action=>Set,Days=>30". XML is read by walking License,
 * then its first child (the type), then that child's first child (the action, unwrapped from
 * Assign if needed), then any Concurrency or SimpleConcurrency element, appending pairs in that
 * order. Writing goes the other way: CreateLicenseXml sorts the pairs into type, action,
 * attributes, seats, count and exports, then rebuilds the element tree. All methods are static and
 * share no state, and CreateMemoryLicenseXml builds a separate SecureMemory document from memory
 * segments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Collections;

namespace Aladdin.HaspSrm.RenmeRel
{
	public class LicenseParser
	{
        /// <summary>
        /// Returns null when the text is not well-formed XML, so a parse failure can be told apart
        /// from a license that yields few pairs. Example:
        /// &lt;License&gt;&lt;SecureTimer&gt;&lt;Assign&gt;&lt;Set
        /// Days="30"/&gt;&lt;/Assign&gt;&lt;/SecureTimer&gt;&lt;/License&gt; yields
        /// Type=&gt;SecureTimer, Action=&gt;Set, Days=&gt;30.
        /// </summary>
        public static KeyValuePairCollection ConvertXmlStringToKeyValuePairCollection(string inXmlString)
        {
            KeyValuePairCollection LicenseParams = new KeyValuePairCollection();
            XmlDocument LicenseXml = new XmlDocument();
            try
            {
                LicenseXml.LoadXml(inXmlString);
            }
            catch
            {
                return null;
            }
            System.Xml.XmlNode ActionNode = null;
            System.Xml.XmlNode ConTypeNode = null;
            // The first License element anywhere in the document is taken, and its first child
            // names the license type.
            XmlNode TypeNode = GetNode(LicenseStrings.TagLicense, LicenseXml).FirstChild;
            if (TypeNode != null)
            {
                ActionNode = TypeNode.FirstChild;
                // Concurrency is searched across the whole document, not only beneath the type
                // node, and is looked up only when a type node exists.
                ConTypeNode = GetConcurrencyNode(LicenseXml);
            }
            if (TypeNode != null)
            {
                LicenseParams.Add(new KeyValuePair(LicenseStrings.KeyType, TypeNode.Name));
            }
            if (ActionNode != null)
            {
                // Assign wraps the real action; Add or Set is taken from the first child if it is
                // one, otherwise from the last child. Any other content leaves the action
                // unrecorded.
                if (ActionNode.Name == LicenseStrings.TagAssign)
                {
                    System.Xml.XmlElement AssignNode = ActionNode as System.Xml.XmlElement;
                    System.Xml.XmlNode InternalActionNode = null;
                    if (AssignNode != null)
                    {
                        if (AssignNode.FirstChild.Name == LicenseStrings.TagAdd ||
                            AssignNode.FirstChild.Name == LicenseStrings.TagSet)
                        {
                            InternalActionNode = AssignNode.FirstChild;
                        }
                        else if (AssignNode.LastChild.Name == LicenseStrings.TagAdd ||
                            AssignNode.LastChild.Name == LicenseStrings.TagSet)
                        {
                            InternalActionNode = AssignNode.LastChild;
                        }
                    }
                    if (InternalActionNode != null)
                    {
                        LicenseParams.Add(new KeyValuePair(LicenseStrings.KeyAction, InternalActionNode.Name));
                        ParseAttributes(InternalActionNode, LicenseParams);
                    }
                }
                else
                {
                    // Any action other than Assign, Remove included, is recorded as it stands
                    // together with all of its attributes.
                    LicenseParams.Add(new KeyValuePair(LicenseStrings.KeyAction, ActionNode.Name));
                    ParseAttributes(ActionNode, LicenseParams);
                }
            }
            if (ConTypeNode != null)
            {
                LicenseParams.Add(new KeyValuePair(LicenseStrings.KeyCType, ConTypeNode.Name));
                // Add and Set children give a CAction pair followed by their attributes, such as
                // Seats. Export and Count children give one pair per child element:
                // <Export><Network/><Detachable/></Export> gives Export=>Network and
                // Export=>Detachable. Other children are ignored.
                foreach (XmlNode Action in ConTypeNode.ChildNodes)
                {
                    if (Action.Name == LicenseStrings.TagAdd)
                    {
                        LicenseParams.Add(new KeyValuePair(LicenseStrings.KeyCAction, LicenseStrings.TagAdd));
                        ParseAttributes(Action, LicenseParams);
                    }
                    else if (Action.Name == LicenseStrings.TagSet)
                    {
                        LicenseParams.Add(new KeyValuePair(LicenseStrings.KeyCAction, LicenseStrings.TagSet));
                        ParseAttributes(Action, LicenseParams);
                    }
                    else if (Action.Name == LicenseStrings.TagExport || Action.Name == LicenseStrings.TagCount)
                    {
                        ParseElements(Action, 0, LicenseParams);
                    }
                }
            }
            return LicenseParams;
        }

        /// <summary>
        /// Returns an empty string for a null collection. Otherwise it returns whatever
        /// CreateLicenseXml builds, which is also empty when no Type pair is present.
        /// </summary>
        public static string ConvertKeyValuePairCollectionToXmlString(KeyValuePairCollection inCollection)
        {
            string Xml = string.Empty;
            if (inCollection != null)
            {
                Xml = CreateLicenseXml(inCollection);
            }
            return Xml;
        }

        /// <summary>
        /// Returns null for null input and an empty collection for an empty string. Each
        /// comma-separated piece is split at its first "=&gt;", so "Years=&gt;1,Days=&gt;30" gives
        /// Years=1 and Days=30. Empty pieces, such as one after a trailing comma, are skipped.
        /// </summary>
        public static KeyValuePairCollection ConvertHashStringToKeyValuePairCollection(string inHashString)
        {
            KeyValuePairCollection LicenseParams = null;
            if (inHashString != null)
            {
                string[] HashPairs = inHashString.Split(LicenseStrings.HashPairSeperator.ToCharArray());
                LicenseParams = new KeyValuePairCollection();
                for (int i = 0; i < HashPairs.Length; i++)
                {
                    String HashPair = HashPairs[i];
                    if (!string.IsNullOrEmpty(HashPair))
                    {
                        int Position = HashPair.IndexOf(LicenseStrings.HashKeyValueSeperator);
                        int Position1 = Position + LicenseStrings.HashKeyValueSeperator.Length;
                        string Key = HashPair.Substring(0, Position);
                        string Value = HashPair.Substring(Position1);
                        LicenseParams.Add(new KeyValuePair(Key, Value));
                    }
                }
            }
            return LicenseParams;
        }

        /// <summary>
        /// Joins pairs as key=&gt;value with a comma between them but none after the last, decided
        /// by comparing the running index with Count - 1. An empty collection gives an empty
        /// string, and repeated keys stay as separate pairs.
        /// </summary>
        public static string ConvertKeyValuePairCollectionToHashString(KeyValuePairCollection inCollection)
        {
            string StrCollection = string.Empty;
            int Index = 0;
            foreach (KeyValuePair KVP in inCollection)
            {
                StrCollection += KVP.Key+LicenseStrings.HashKeyValueSeperator+KVP.Value;
                if (Index < inCollection.Count - 1)
                {
                    StrCollection += LicenseStrings.HashPairSeperator;
                }
                Index++;
            }
            return StrCollection;
        }

		#region Private Utility Functions
        /// <summary>
        /// The "//" XPath prefix matches the first element with this name at any depth, in document
        /// order.
        /// </summary>
        private static System.Xml.XmlNode GetNode(string inTag, System.Xml.XmlNode inXmlDoc)
        {
            return inXmlDoc.SelectSingleNode("//" + inTag);
        }

        /// <summary>
        /// Concurrency wins over SimpleConcurrency when both are present; returns null when neither
        /// exists.
        /// </summary>
        private static System.Xml.XmlNode GetConcurrencyNode(System.Xml.XmlNode inXmlDoc)
        {
            System.Xml.XmlNode ConNode = GetNode(LicenseStrings.TagConcurrency, inXmlDoc);
            if (ConNode == null)
            {
                ConNode = GetNode(LicenseStrings.TagSimpleConcurrency, inXmlDoc);
            }
            return ConNode;
        }

        /// <summary>
        /// Copies every attribute as a name/value pair in document order, keeping the XML's
        /// spelling of the names.
        /// </summary>
        private static void ParseAttributes(System.Xml.XmlNode inNode, KeyValuePairCollection inKvpc)
        {
            XmlAttributeCollection Attributes = inNode.Attributes;
            if (Attributes.Count > 0)
            {
                foreach (System.Xml.XmlAttribute Attribute in Attributes)
                {
                    inKvpc.Add(new KeyValuePair(Attribute.Name, Attribute.Value));
                }
            }
        }

        /// <summary>
        /// Records one pair per direct child of inNode, as inNode's name =&gt; child's name. When
        /// called with level 0, the recursion into grandchildren passes -1, -2 and so on, so deeper
        /// elements are visited but never recorded.
        /// </summary>
        private static void ParseElements(System.Xml.XmlNode inNode, int inStartLevel, KeyValuePairCollection inKvpc)
        {
            if (inNode.HasChildNodes)
            {
                foreach (System.Xml.XmlNode ChildNode in inNode.ChildNodes)
                {
                    if (ChildNode.HasChildNodes)
                    {
                        ParseElements(ChildNode, inStartLevel - 1, inKvpc);
                    }
                    if (inStartLevel == 0)
                    {
                        inKvpc.Add(new KeyValuePair(inNode.Name, ChildNode.Name));
                    }
                }
            }
        }

        /// <summary>
        /// Builds license XML in two passes: it sorts every pair into a slot, then composes the
        /// tree. Later pairs overwrite earlier ones for Type, CType, Seats and Count, and
        /// unrecognised keys are dropped. Example: Type=&gt;ClassicCounter, Action=&gt;Add,
        /// Activations=&gt;5 gives an XML declaration followed by
        /// &lt;License&gt;&lt;ClassicCounter&gt;&lt;Add Activations="5"
        /// /&gt;&lt;/ClassicCounter&gt;&lt;/License&gt;.
        /// </summary>
        private static string CreateLicenseXml(KeyValuePairCollection inLicenseParameters)
        {
            string LicenseType = null;
            string Action = null;
            string ConcurrencyType = null;
            string ConcurrencyAction = null;
            string ConcurrencySeats = null;
            string ConcurrencyCount = null;
            bool NeedLicenseAssign = false;
            // ActionExplicit is set by an Add or Set action or by any concurrency type, but not by
            // Remove. Together with a Secure type, it decides whether the Assign wrapper is
            // written.
            bool ActionExplicit = false;
            ArrayList Attributes = new ArrayList(2);
            ArrayList Exports = new ArrayList(4);

            XmlDocument LicenseXml = new XmlDocument();

            foreach (KeyValuePair KVP in inLicenseParameters)
            {
                switch (KVP.Key)
                {
                    case LicenseStrings.KeyType:
                        LicenseType = KVP.Value;
                        break;
                    case LicenseStrings.KeyAction:
                        // Action values other than Add, Set or Remove are ignored.
                        if (KVP.Value == LicenseStrings.TagAdd || KVP.Value == LicenseStrings.TagSet)
                        {
                            Action = KVP.Value == LicenseStrings.TagAdd ? LicenseStrings.TagAdd : LicenseStrings.TagSet;
                            ActionExplicit = true;
                        }
                        else if (KVP.Value == LicenseStrings.TagRemove)
                        {
                            Action = LicenseStrings.TagRemove;
                        }
                        break;
                    case LicenseStrings.KeyCAction:
                        if (KVP.Value ==LicenseStrings.TagAdd)
                        {
                            ConcurrencyAction = (LicenseStrings.TagAdd);
                        }
                        else if (KVP.Value == LicenseStrings.TagSet)
                        {
                            ConcurrencyAction = (LicenseStrings.TagSet);
                        }
                        break;
                    case LicenseStrings.KeyCType:
                        ConcurrencyType = (KVP.Value);
                        ActionExplicit = true;
                        break;
                    // These attributes go onto the action element. Seats is kept apart because it
                    // belongs on the concurrency action instead.
                    case LicenseStrings.AttributeActivations:
                    case LicenseStrings.AttributeCurrentActivations:
                    case LicenseStrings.AttributeDate:
                    case LicenseStrings.AttributeDay:
                    case LicenseStrings.AttributeDays:
                    case LicenseStrings.AttributeMaxActivations:
                    case LicenseStrings.AttributeMonth:
                    case LicenseStrings.AttributeMonths:
                    case LicenseStrings.AttributeYear:
                    case LicenseStrings.AttributeYears:
                    case LicenseStrings.AttributeStations:
                        Attributes.Add(KVP);
                        break;
                    case LicenseStrings.AttributeSeats:
                        ConcurrencySeats = KVP.Value;
                        break;
                    case LicenseStrings.TagCount:
                        ConcurrencyCount = KVP.Value;
                        break;
                    case LicenseStrings.TagExport:
                        // Exports accumulate, so several Export pairs become several child
                        // elements, one per value.
                        Exports.Add(KVP.Value);
                        break;
                    default:
                        break;

                }
            }
            #region Compose the license xml
            // Without a Type pair nothing is composed, and the empty document yields an empty
            // string.
            if (LicenseType != null)
            {
                // Assign is needed only for types containing "Secure" that have an explicit action
                // or a concurrency type. For example, SecureTimer with Action=>Set qualifies, but
                // SecureTimer with only Action=>Remove does not.
                if (ActionExplicit && LicenseType.IndexOf("Secure") != -1)
                {
                    NeedLicenseAssign = true;
                }
                XmlDeclaration Declar=LicenseXml.CreateXmlDeclaration("1.0", "UTF-8", null);
                LicenseXml.AppendChild(Declar);
                XmlElement Root = LicenseXml.CreateElement(LicenseStrings.TagLicense);
                XmlElement ActionRoot = LicenseXml.CreateElement(LicenseType);
                Root.AppendChild(ActionRoot);
                LicenseXml.AppendChild(Root);
                XmlElement ActionNode = null;
                XmlElement ReturnNode = null;
                if (Action != null)
                {
                    ActionNode = LicenseXml.CreateElement(Action);
                    // SetAttribute replaces an existing attribute of the same name, so a repeated
                    // attribute key keeps its last value.
                    foreach (KeyValuePair KVP in Attributes)
                    {
                        ActionNode.SetAttribute(KVP.Key, KVP.Value);
                    }
                }
                // Concurrency is written only in this branch, so concurrency pairs have no effect
                // on types that do not contain "Secure".
                if (NeedLicenseAssign)
                {
                    ReturnNode = LicenseXml.CreateElement(LicenseStrings.TagAssign);
                    if (ActionNode!=null)
                    {
                        ReturnNode.AppendChild(ActionNode);
                    }
                    ActionRoot.AppendChild(ReturnNode);
                    // The concurrency element holds the Add or Set action, carrying Seats only
                    // when such an action exists. It also holds an Export element, written even
                    // when there are no exports, and a Count element wrapping the count name when
                    // one is given.
                    if (ConcurrencyType != null)
                    {
                        XmlElement ConRoot = LicenseXml.CreateElement(ConcurrencyType);
                        if (ConcurrencyAction != null)
                        {
                            XmlElement ActionEle = LicenseXml.CreateElement(ConcurrencyAction);
                            if (ConcurrencySeats != null)
                            {
                                ActionEle.SetAttribute(LicenseStrings.AttributeSeats, ConcurrencySeats);
                            }
                            ConRoot.AppendChild(ActionEle);
                        }
                        XmlElement ExportRoot = LicenseXml.CreateElement(LicenseStrings.TagExport);
                        foreach (String KVP in Exports)
                        {
                            XmlElement Element = LicenseXml.CreateElement(KVP);
                            ExportRoot.AppendChild(Element);
                        }
                        ConRoot.AppendChild(ExportRoot);
                        if (ConcurrencyCount!=null)
                        {
                            XmlElement CountRoot = LicenseXml.CreateElement(LicenseStrings.TagCount);
                            XmlElement CountType = LicenseXml.CreateElement(ConcurrencyCount);
                            CountRoot.AppendChild(CountType);
                            ConRoot.AppendChild(CountRoot);
                        }
                        if (ConcurrencyType == LicenseStrings.TagConcurrency)
                        {
                            ReturnNode.AppendChild(ConRoot);
                        }
                        else
                        {
                            ActionRoot.AppendChild(ConRoot);
                        }
                    }
                }
                else if (ActionNode!=null)
                {
                    ActionRoot.AppendChild(ActionNode);
                }
            } 
            #endregion
            return LicenseXml.OuterXml;
        }
        #region overload

        /// <summary>
        /// Builds the SecureMemory Set document directly as text. The Mode attribute is the first
        /// segment's MemoryType enum name (ReadOnly or ReadWrite) and applies to every segment, and
        /// each segment becomes a Content element at its Offset. The collection must hold at least
        /// one segment.
        /// </summary>
        public static string CreateMemoryLicenseXml(MemorySegmentCollection inMemorySegments)
        {
            StringBuilder Xml = new StringBuilder();
            Xml.AppendFormat("<?xml version=\"1.0\" encoding=\"UTF-8\"?><License><SecureMemory Mode=\"{0}\"><Set>",
                inMemorySegments[0].MemoryType);
            foreach (MemorySegment MemSeg in inMemorySegments)
            {
                Xml.AppendFormat("<Content Offset=\"{0}\">{1}</Content>", MemSeg.Offset, MemSeg.Content);
            }
            Xml.Append("</Set></SecureMemory></License>");
            return Xml.ToString();
        }
        #endregion
        #endregion
	}
}
