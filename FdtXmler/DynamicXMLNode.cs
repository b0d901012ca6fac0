/*
 * Wraps an XElement so callers can reach its child elements and attributes by local name or by
 * position. A hit on a child element returns another wrapper, and a hit on an attribute returns
 * the attribute's text. Names are matched on local name only, so namespaces are ignored. Each Try
 * method returns false on a miss, and those with a result set it to null.
 */
namespace FdtXmler {
    using System;
    using System.Linq;

    using System.Xml.Linq;
    using System.Reflection;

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

        /// <summary>
        /// Changes only an attribute that already exists on the element, matched by local name. It
        /// never adds an attribute or touches child elements, and it returns false when no
        /// attribute matches.
        /// </summary>
        public bool TrySetMember(string name, object value)
        {
            XAttribute setAttribute = null;
            if (node.HasAttributes)
                setAttribute = node.Attributes().Where(e => e.Name.LocalName == name).FirstOrDefault();

            if (setAttribute != null)
            {
                setAttribute.SetValue(value);
                return true;
            }

            return false;
        }

        public bool TryGetMember(string name, out object result)
        {
            XElement returnNode = null;
            XAttribute returnAttribute = null;

            // Child elements take precedence. For <DevCmd name="A"><ParamsRead/></DevCmd>, asking
            // for ParamsRead returns a wrapper around that child. Asking for name finds no child,
            // falls back to the attributes and returns "A".
            if (node.HasElements)
            {
                var elementCount = node.Elements().Where(e => e.Name.LocalName == name).Count();
                if (elementCount > 0)
                    returnNode = node.Elements().Where(e => e.Name.LocalName == name).First();

                if (elementCount == 0)
                    returnAttribute = node.Attributes().Where(e => e.Name.LocalName == name).FirstOrDefault();
            }
            else if (node.HasAttributes)
               returnAttribute = node.Attributes().Where(e => e.Name.LocalName == name).FirstOrDefault();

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

        public bool TryInvokeMember(string name, object[] args, out object result)
        {
            try
            {
                // Reflection picks a public instance method of XElement by name and argument types
                // and calls it on the node. Any failure, whether no method matches or the method
                // itself throws, returns false with a null result.
                result = typeof(XElement).InvokeMember(name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, node, args);
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        public bool TryGetIndex(string name, object[] indexes, out object result)
        {
            // Only the first index is used, and it must be a boxed int; name is ignored. Children
            // are counted in document order whatever their names, and attributes are indexed only
            // when the node has no children. So index 1 on <a x="1" y="2"/> returns "2", and an
            // index past the end returns false.
            int requestedIndex = (int)indexes[0];
            XElement returnNode = null;
            XAttribute returnAttribute = null;

            if (node.HasElements)
            {
                var elementCount = node.Elements().Count();

                if (elementCount > requestedIndex)
                {
                    returnNode = node.Elements().ElementAt(requestedIndex);
                }

                if (elementCount == 0)
                {
                    var attributeCount = node.Attributes().Count();

                    if (attributeCount > requestedIndex)
                    {
                        returnAttribute = node.Attributes().ElementAt(requestedIndex);
                    }
                }

            }
            else if (node.HasAttributes)
            {
                var attributeCount = node.Attributes().Count();

                if (attributeCount > requestedIndex)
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
