/*
 * Updates an XML file in place: it counts one more separation in its run statistics and records a
 * file name under its learned files, then saves.
 */
using System;

sealed class XmlRevisionEditor
{
    public XmlRevisionEditor()
    {
    }

    internal void AppendRevision( string dotPath, string namedFilePath )
    {
        try
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external resources referenced by the document are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load( dotPath );

            System.Xml.XmlNodeList nodes = doc.GetElementsByTagName( "root" );

            System.Xml.XmlNode rootNode = nodes[0];
            System.Xml.XmlNode statisticNode = rootNode.SelectSingleNode( "RunStatistics" );
            if ( statisticNode != null )
            {
                System.Xml.XmlAttribute numberOfSeparation = statisticNode.Attributes["NbOfSeparation"];
                int separationCount = 0;
                // A parsable count goes up by one, e.g. '4' becomes '5'; otherwise the attribute
                // is left as it is.
                if ( int.TryParse( numberOfSeparation.Value, out separationCount ) )
                {
                    numberOfSeparation.Value = ( separationCount + 1 ).ToString();
                }
            }
            System.Xml.XmlNode filesNode = rootNode.SelectSingleNode( "FilesLearned" );
            System.Xml.XmlNode newNode = doc.CreateNode( System.Xml.XmlNodeType.Element, "Filename", null );
            System.Xml.XmlAttribute nameAttribute = doc.CreateAttribute( "Name" );
            nameAttribute.Value = namedFilePath;
            newNode.Attributes.Append( nameAttribute );
            filesNode.AppendChild( newNode );

            doc.Save( dotPath );
        }
        catch
        {
            // Any failure, including a missing root or FilesLearned element, is replaced by this
            // exception, which drops the original error.
            throw new Exception( string.Format( "Unable to update the file '{0}'.", dotPath ) );
        }
    }
}
