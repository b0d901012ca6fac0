namespace FdtXmler {
    using System;
    using System.Linq;

    using System.Xml.Linq;
    using System.Reflection;
    using System.Dynamic;

    public class DynamicXMLNode 
     {
        private XElement node;
        private XAttribute attrib;

        public DynamicXMLNode(XElement node)
        {
            this.node = node;
        }

        public DynamicXMLNode(XAttribute attrib)
        {
            this.attrib = attrib;
        }

        public DynamicXMLNode()
        {
        }

        public DynamicXMLNode(String name)
        {
            node = new XElement(name);
        }

        public bool TrySetMember(string setMemberBinder, object value)
        {
            XAttribute setAttribute = null;
            if (node.HasAttributes)
                setAttribute = node.Attributes().Where(e => e.Name.LocalName == setMemberBinder).FirstOrDefault();

            if (setAttribute != null)
            {
                setAttribute.SetValue(value);
                return true;
            }

            return false;
        }

        public bool TryGetMember(string getMemberBinder, out object result)
        {
            XElement returnNode = null;
            XAttribute returnAttribute = null;

            if (node.HasElements)
            {
                var hasElement = node.Elements().Where(e => e.Name.LocalName == getMemberBinder).Count();
                if (hasElement > 0)
                    returnNode = node.Elements().Where(e => e.Name.LocalName == getMemberBinder).First();

                if (hasElement == 0)
                    returnAttribute = node.Attributes().Where(e => e.Name.LocalName == getMemberBinder).FirstOrDefault();
            }
            else if (node.HasAttributes)
               returnAttribute = node.Attributes().Where(e => e.Name.LocalName == getMemberBinder).FirstOrDefault();

            if (returnNode != null)
            {
                result = new DynamicXMLNode(returnNode);
                return true;
            }

            if (returnAttribute != null)
            {
                result = returnAttribute.Value;
                return true;
            }

            result = null;
            return false;
        }

        public bool TryInvokeMember(string invokeMemberBinder, object[] args, out object result)
        {
            Type CallerType = typeof(XElement);
            try
            {
                result = CallerType.InvokeMember(invokeMemberBinder, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, node, args);
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        public bool TryGetIndex(string getIndexBinder, object[] indexes, out object result)
        {
            int requestedIndex = (int)indexes[0];
            XElement returnNode = null;
            XAttribute returnAttribute = null;

            if (node.HasElements)
            {
                var hasElement = node.Elements().Count();

                if (hasElement > 0)
                {
                    returnNode = node.Elements().ElementAt(requestedIndex);
                }

                if (hasElement == 0)
                {
                    var hasAttributes = node.Attributes().Count();

                    if (hasAttributes > requestedIndex)
                    {
                        returnAttribute = node.Attributes().ElementAt(requestedIndex);
                    }
                }

            }
            else if (node.HasAttributes)
            {
                var hasAttributes = node.Attributes().Count();

                if (hasAttributes > requestedIndex)
                {
                    returnAttribute = node.Attributes().ElementAt(requestedIndex);
                }
            }

            if (returnNode != null)
            {
                result = new DynamicXMLNode(returnNode);
                return true;
            }

            if (returnAttribute != null)
            {
                result = returnAttribute.Value;
                return true;
            }

            result = null;
            return false;
        }
    }
}
