/**
 * DLL calls with XMLNode and Binary datatypes.
 */
using System;
using System.Xml;
using RegressionTest.Typesafe;
using OpenWorld.Adapter.Boi;

namespace B3test
{
	public class Testcode_BIN_XML : Testutils
	{
		/**
		 *--------------------- DLL Testcode with XMLNode & Binary---------
		 */
		public static void test_BIN_XML_Datatype()
		{
			Testutils.log_PrintLn("------ DLL calls with XMLNode and Binary Datatype --------");
			Testutils.log_PrintLn("");

			Testutils.log_Print(" - creating & initialize manager" );
			try {
				// Creates one bin_xml_Manager against B3test.server_comp and runs the two XMLNode
				// tests, the two Binary tests and the BusinessObject test on it in that order.
				// Each test catches its own BoiException, so one failing test does not stop the
				// later ones.
				bin_xml_Manager bin_xml_manager = new bin_xml_Manager();
				bin_xml_manager.initialize( B3test.server_comp );
				Testutils.log_PrintLn(" Ok" );
				Testutils.log_PrintLn("" );

				Testutils.log_PrintLn("  ----------------------------");
				Testutils.log_PrintLn("  Testing the XMLNode datatype");
				Testutils.log_PrintLn("  ----------------------------");
				Testutils.log_PrintLn("" );
				test_copyXMLNode( bin_xml_manager );
				test_XMLNodereturninout( bin_xml_manager );
				Testutils.log_PrintLn("" );

				Testutils.log_PrintLn("  ---------------------------");
				Testutils.log_PrintLn("  Testing the Binary datatype");
				Testutils.log_PrintLn("  ---------------------------");
				Testutils.log_PrintLn("" );
				test_copyBinary( bin_xml_manager );
				test_Binaryreturninout( bin_xml_manager );
				Testutils.log_PrintLn("" );

				Testutils.log_PrintLn("  --------------------------------------------");
				Testutils.log_PrintLn("  Testing Binary & XMLNode in a BusinessObject");
				Testutils.log_PrintLn("  --------------------------------------------");
				Testutils.log_PrintLn("" );
				test_copy_XML_BIN_struct( bin_xml_manager );
				Testutils.log_PrintLn("" );

				Testutils.log_PrintLn(" - closing this manager" );	
				Testutils.log_PrintLn("" );

				// close runs only on the normal path; if creating or initializing the manager
				// throws, control jumps straight to the catch below and close is never called.
				bin_xml_manager.close();
			}
			catch (BoiException e) {
				Testutils.log_PrintLn(e.Message);	
				// The exception message is written first so the cause is in the output before
				// B3test.failure marks the whole run as failed.
				B3test.failure();
			}
		}
	
	
		/**
		 * test 'copynode'  
		 */
		public static void test_copyXMLNode(
			bin_xml_Manager myManager )
		{
			startTest( "DLL call with XMLNode in, out" );
		
			try {
				//----------------------------------------------------------------------
				XmlDocument NodeOut = null;
				// The input tree is TestNode holding TAG1 with three value children, so a round
				// trip that drops, renames or reorders any child changes the serialized text
				// compared below.
				XmlDocument NodeIn = new XmlDocument();
				NodeIn.LoadXml( "<TestNode>" +
								"<TAG1>" +
									"<Value1>Value1_</Value1>" +
									"<Value2>Value2_</Value2>" +
									"<Value3>Value3_</Value3>" +
								"</TAG1>" +
								"</TestNode>" );

				copynodereturn who = 
					myManager.copynode( NodeIn );
			
				// The copy comes back inside the copynodereturn object and is read out with
				// getNode2 for comparison with the document that was sent.
				NodeOut = who.getNode2();
				//----------------------------------------------------------------------

				string sNodeIn  = NodeIn.DocumentElement.OuterXml;
				// Both sides are compared as the OuterXml text of their root elements, so element
				// names, order, attributes and values must all match exactly. Any XML declaration
				// sits outside DocumentElement and is not part of the comparison.
				string sNodeOut = NodeOut.DocumentElement.OuterXml;
				if ( sNodeIn.Equals( sNodeOut ) ) 
				{
					endTest( true );
				}
				else 
				{
					Testutils.log_PrintLn("copynode data error, xml trees are not equal " );
					Testutils.log_PrintLn("NodeIn  = '" + sNodeIn  + "'" );
					Testutils.log_PrintLn("NodeOut = '" + sNodeOut + "'" );
					endTest( false );
				}		
			}
			catch (BoiException e) {
				Testutils.log_PrintLn("BoiException in copynode");
				Testutils.log_PrintLn(e.Message);	
				endTest( false );
			}
		}


		/**
		 * test 'nodereturninout' 
		 */
		public static void test_XMLNodereturninout(
			bin_xml_Manager myManager )
		{
			startTest( "DLL call with XMLNode inout & return" );
			try {
				//----------------------------------------------------------------------
				XmlDocument NodeReturned  = null;
				XmlDocument NodeInOut =null;
				XmlDocument Node = new XmlDocument();
				Node.LoadXml( "<TestNode>" +
								"<TAG2>" +
									"<Value1>Value1_</Value1>" +
									"<Value2>Value2_</Value2>" +
									"<Value3>Value3_</Value3>" +
								"</TAG2>" +
								"</TestNode>" );
				nodereturninoutreturn who = 
					myManager.nodereturninout( Node );
				NodeReturned = who.getNodereturninout();
				NodeInOut = who.get_node();

				//----------------------------------------------------------------------
             
				String sNode      = Node.DocumentElement.OuterXml;
				String sReturned  = NodeReturned.DocumentElement.OuterXml;
				String sNodeInOut = NodeInOut.DocumentElement.OuterXml;
				// Passes only when the returned tree and the inout tree have the same text and
				// that text differs from what was sent. For example, if both come back equal to
				// the original TestNode string, the second clause is false and the test fails.
				if ( sReturned.Equals( sNodeInOut ) &&
					 !sReturned.Equals( sNode ) ) 
				{
					endTest( true );
				}
				else 
				{
					// Here endTest runs before the detail lines are logged, the reverse of the
					// order in test_copyXMLNode.
					endTest( false );
					Testutils.log_PrintLn("XMLNode inout & return data error,   " );
					Testutils.log_PrintLn("NodeReturned  = '" + sReturned + "'" );
					Testutils.log_PrintLn("NodeInOut     = '" + sNodeInOut + "'" );
				}		
			}
			catch (BoiException e) {
				endTest( false );
				Testutils.log_PrintLn("BoiException in XMLNode inout & return");
				Testutils.log_PrintLn(e.Message);	
			}
		}
    

		/**
		 * test 'copybin'  
		 */
		public static void test_copyBinary(
			bin_xml_Manager myManager )
		{
			startTest( "DLL call with Binary in, out" );
		
			try {
				//----------------------------------------------------------------------
				byte[] BinaryOut = null;
				// The loop sets BinaryIn[i] = i for i = 0..255, so every byte value appears
				// exactly once and any changed, dropped or extra byte makes the arrays differ.
				byte[] BinaryIn = new byte[256];
				int i;
				for ( i = 0; i < 256; i++ )
				{
					BinaryIn[i] = (byte) i;
				}

				copybinreturn who = 
					myManager.copybin( BinaryIn );
			
				BinaryOut = who.getBinary2();      
				//----------------------------------------------------------------------

				if ( TestCode_Tiger.CompareByteArray( BinaryIn, BinaryOut ) ) 
				{
					endTest( true );
				}
				else 
				{
					Testutils.log_PrintLn("copyBinary data error, Binaries are not equal " );
					Testutils.log_PrintLn("BinaryIn = '" + BinaryIn.ToString() + "'" );
					Testutils.log_PrintLn("BinaryOut= '" + BinaryOut.ToString()  + "'" );
					endTest( false );
				}		
			}
			catch (BoiException e) {
				Testutils.log_PrintLn("BoiException in copyBinary");
				Testutils.log_PrintLn(e.Message);	
				endTest( false );
			}
		}


		/**
		 * test 'binreturninout' 
		 */
		public static void test_Binaryreturninout(
			bin_xml_Manager myManager )
		{
			startTest( "DLL call with Binary inout & return" );
			try {
				//----------------------------------------------------------------------
				byte[] BinaryReturned = null;
				byte[] BinaryInOut    = null;
				byte[] Binary         = new byte[256];
				int i;
				// The loop counts down and stops before 0, leaving Binary[0] at its default of 0,
				// so the array still holds Binary[i] == i for all 256 entries.
				for (i = 255; i>0; i--)
				{
					Binary[i] = (byte) i;
				}

				binreturninoutreturn who = 
					myManager.binreturninout( Binary );
				// Only the inout array and the returned array are compared with each other;
				// nothing checks them against the array that was sent.
				BinaryInOut    = who.get_bin();
				BinaryReturned = who.getBinreturninout();

				//----------------------------------------------------------------------             
				if ( TestCode_Tiger.CompareByteArray( BinaryInOut, BinaryReturned ) )
				{
					endTest( true );
				}
				else 
				{
					endTest( false );
					Testutils.log_PrintLn("Binary inout & return data error,   " );
					Testutils.log_PrintLn("BinaryReturned  = '" + BinaryReturned.ToString() + "'" );
					Testutils.log_PrintLn("BinaryInOut     = '" + BinaryInOut.ToString() + "'" );
				}		
			}
			catch (BoiException e) {
				endTest( false );
				Testutils.log_PrintLn("BoiException in Binary inout & return");
				Testutils.log_PrintLn(e.Message);	
			}
		}



		/**
		 *   test 'xml_bin_bo'  
		 */
		public static void test_copy_XML_BIN_struct(
			bin_xml_Manager myManager )
		{
			startTest( "DLL call with BusinessObject with XMLs and Binaries in, out" );
		
			try {
				//----------------------------------------------------------------------
				byte[] chars  = new byte[256];
				int i;

				// Same countdown fill as test_Binaryreturninout: chars[0] keeps its default 0, so
				// chars[i] == i throughout.
				for (i = 255; i>0; i--)
				{
					chars[i] = (byte) i;
				}


				// bTestOk starts true and each check below can only clear it, so all four checks
				// always run and a single endTest reports their combined result.
				bool bTestOk			= true;

				// Unlike the other XML inputs, this one starts with an XML declaration, which
				// LoadXml keeps as a separate node ahead of TestNode.
				XmlDocument Node = new XmlDocument();
				Node.LoadXml(
					"<?xml version=\"1.0\"?>" +
					"<TestNode>" +
						"<TAG2>" +
							"<Value1>Value1_</Value1>" +
							"<Value2>Value2_</Value2>" +
							"<Value3>Value3_</Value3>" +
						"</TAG2>" +
						"</TestNode>" );

				xml_bin_structin xml_bin_strin = 
					new xml_bin_structin();

				xml_bin_structout xml_bin_strout = null;
				
				
				// The same chars array and the same Node document feed both the element member and
				// the attribute member, so each pair starts from identical content.
				xml_bin_strin.setBinary01( chars );
				xml_bin_strin.setBinary_attr01( chars );
				xml_bin_strin.setXmlnode01( Node );
				xml_bin_strin.setXmlnode_attr01( Node );
				

				copy_xml_bin_boreturn who = 
					myManager.copy_xml_bin_bo( xml_bin_strin );
				xml_bin_strout = who.getXml_bin_structout();
				//----------------------------------------------------------------------

				//
				// Check XmlNodes
				//
				string srcNode = xml_bin_strin.getXmlnode01().OuterXml;
				// srcNode and resNode are never compared with each other; each only has to end
				// with the closing Value3, TAG2 and TestNode tags, so differing value text or
				// attributes still pass.
				string resNode = xml_bin_strout.getXmlnode01().OuterXml;

				// check only the last tag because of attributes
				if ( !srcNode.EndsWith( "</Value3></TAG2></TestNode>")|| 
					 !resNode.EndsWith( "</Value3></TAG2></TestNode>") )
				{
					bTestOk = false;
				}

				//
				// Check XmlNodesattribute
				//
				srcNode = xml_bin_strin.getXmlnode_attr01().OuterXml;
				resNode = xml_bin_strout.getXmlnode_attr01().OuterXml;

				// check only the last tag because of attributes
				if ( !srcNode.EndsWith( "</Value3></TAG2></TestNode>") || 
					 !resNode.EndsWith( "</Value3></TAG2></TestNode>") )
				{
					bTestOk = false;
				}


				//
				// Check Binary
				//

				if ( xml_bin_strin.getBinary01().Length == 
					 xml_bin_strout.getBinary01().Length ) 
				{
					// The lengths are checked first, which keeps the index inside the output
					// array. The loop then stops at the first differing byte, since one mismatch
					// is enough to clear bTestOk.
					for ( i = 0; i < xml_bin_strin.getBinary01().Length; i++ ) 
					{
						if ( xml_bin_strin.getBinary01()[i] != 
                             xml_bin_strout.getBinary01()[i] ) 
						{
							bTestOk = false;
							break;
						}
					}
				}
				else 
				{
					bTestOk = false;
				}



				//
				// Check Binary_attr01
				//

				if ( xml_bin_strin.getBinary_attr01().Length == 
                     xml_bin_strout.getBinary_attr01().Length ) 
				{
					// Same length-then-bytes comparison for the attribute member. A mismatch here
					// only clears bTestOk and does not skip the checks above.
					for ( i = 0; i < xml_bin_strin.getBinary_attr01().Length; i++ ) 
					{
						if ( xml_bin_strin.getBinary_attr01()[i] != 
							 xml_bin_strout.getBinary_attr01()[i] ) 
						{
							bTestOk = false;
							break;
						}
					}
				}
				else 
				{
					bTestOk = false;
				}


				if (bTestOk) 
				{
					endTest( true );
				}
				else 
				{
					endTest( false );
					// The failure line does not say which of the four checks cleared bTestOk.
					Testutils.log_PrintLn( "structures are not equal, check logfile" );
				}		
			}
			catch (BoiException e) {
				Testutils.log_PrintLn("BoiException in BusinessObject with XMLs and Binaries");
				Testutils.log_PrintLn(e.Message);	
				endTest( false );
			}
		}
	}
}
