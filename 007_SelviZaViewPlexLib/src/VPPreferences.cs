/*
 * Holds viewer display preferences as public fields, sets them to defaults in the constructor, and
 * loads and saves them through a preference administrator obtained from ERasterStatusClass.
 * ReadPrefs fetches each setting by keyword under the instance's category and keeps the current
 * field value whenever a read fails. For the three command preferences, ReadPrefs also runs the
 * stored command through the command manager. WritePrefs writes the fields back under the same
 * keywords and then saves the buffer. Errors from individual get and set calls are swallowed, but
 * creating the administrator, running commands and saving are not guarded.
 */
using System;
using SelviZa.TALMETRA.Interop;
using SelviZa.Utils;
using SelviZa.ViewPlexLib.SettingsDlg;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// One instance serves one preference category; construct it, then call ReadPrefs to overlay
	/// stored values on the defaults, and call WritePrefs to persist changes.
	/// </summary>
	public class VPPreferences
	{	
		//==================================================================
		// Exposed properties
		//==================================================================
		public CmdPref		cursorMode;				
		public CmdPref		sysMouseMode;
		public CmdPref		toggleMode;
		// _internalPrefs contains values that are not exposed in the preferences dialog
		private InternalPreferences		_internalPrefs;	
		/// <summary>
		/// Returns the object created in the constructor. ReadPrefs and WritePrefs never load or
		/// save it, so its contents come only from InternalPreferences itself or from callers.
		/// </summary>
		public InternalPreferences InternalPrefs
		{
			get	{ return _internalPrefs; }
		}

		// ************* Image Load Preferences *************
		public ImageLoadPref        imageLoad;

		// ************* Correlation Threshold Preferences *************
		public int                  CorrelationQualityThreshold;
		public int                  CorrelationSlope;
		public int                  CorrelationContrast;

		// ************* Cursor Preferences *************
		public dvoCursorTypes       cursorType;             // Cursor representation
		/// <summary>
		/// Read back without a cast, so a fractional size survives, unlike the int fields, which
		/// are truncated on read.
		/// </summary>
		public double               cursorSize;             // Cursor size in pixels
		public int                  cursorThickness;		// Cursor thickness in pixels
		public int                  cursorColorRed;			// Cursor color
		public int                  cursorColorGreen;		
		public int                  cursorColorBlue;
		// ************* Zoombox Preferences *************
		public int                  zoomboxThickness;		// Zoombox thickness in pixels	   
		public int                  zoomboxColorRed;		// Zoombox color
		public int                  zoomboxColorGreen;		
		public int                  zoomboxColorBlue;
		public byte                 zoomboxStippleFactor;	// Zoombox pen stipple factor	   
		/// <summary>
		/// Read back through a ushort cast of the stored number. The default 0xFFFF has all 16 bits
		/// set.
		/// </summary>
		public ushort               zoomboxStipplePattern;	// Zoombox pen stipple pattern	   
		public bool                 zoomboxXor;             // true if zoombox should draw via xor

		// ************* Zoom Limit Preferences *************
		public bool		            UseZoomLimits;                 // True if constrained zoom should be used
		public double               DefaultMinZoom;                // Default minimum zoom factor
		public double               DefaultMaxZoom;                // Default maximum zoom factor
		public double               DefaultMinZoomNoPyramids;      // Default minimum zoom factor if pyramids don't exist
		public double               DefaultMaxZoomNoPyramids;      // Default maximum zoom factor if pyramids don't exist

		// ************* Dra Preferences *************
		public dvoRasterStretchType draStretch;
		public bool                 stretch8BitImages;
		public bool                 localizedDRA;
		
		// ************* Display advanced explorer icons (isOpen, isRegistered) *************
		public bool					showAdvancedExplorerIcons;// display overlay of isOpen & isRegistered  

		// ************* Angular Display Units Preference *************
		public AngularUnitPref  angularDisplayUnits;
      
		// ************* Set VPMgr sensitivity to "wheels and buttons" *************
		public double               imgAdjWheelSensitivity;
		public double               imgAdjButtonSensitivity;


	    //===============
		// Internal Prefs
      
		// stereo
		public bool                 doEpipolarAdjustment;

		// do we allow a blank screen?
		// Geoshow env: false
		// stereo env: true.
		public bool                 VPMgrAllowsBlankSpace;

		// Do we enable warm restarts (i.e. save state between sessions)
		public bool                 doWarmRestart;

		// show viewport border?
		public bool                 drawActiveViewportBorder;
		
		
		//==================================================================
		// Private class attributes
		//==================================================================

		// preference category that user will see
		private string m_prefCategory;

		// command Manager of container- used to exec VP cmd's stored in prefs
		private ILGGMCommandManager m_commandMgr;



		//==================================================================
		// private methods
		//==================================================================

		private object  GetObjectPref( IAdministerPreferences  pref, object  obj )
		{
			// The enum's type name is used as the keyword, for example "ImageLoadPref" for
			// imageLoad. Each enum type can therefore hold only one preference per category.
			Type    objType = obj.GetType();
			string  category = objType.Name;
			string  strValue;

			// first see if it's an enumeration
			try
			{
				// Either read may throw or return text that Enum.Parse rejects; both cases fall
				// through to the next form.
				strValue = pref.get_Enumeration( m_prefCategory, category );
				// Enum.Parse accepts a member name or numeric text. The boxed result must be cast
				// back by the caller, as ReadPrefs does.
				return  Enum.Parse( objType, strValue, true );	// ignore case
			}
			catch
			{
			}
        
			// .. then see if it's just a string
			try
			{
				// Reached when the enumeration entry is absent or cannot be parsed; if this also
				// fails, the passed-in value is returned unchanged.
				strValue = pref.get_String( m_prefCategory , category );
				return  Enum.Parse( objType, strValue, true );	// ignore case
			}
			catch
			{
			}
        
			// nothing there, so return the default
			return  obj;
		}


		// Note: assumes the preference object has been pre-initialized
		private void    PutObjectPref( IAdministerPreferences  pref, object  obj )
		{
			Type    objType = obj.GetType();
			string  category = objType.Name;
			// For an enum, ToString gives the member name, or the numeric text when the value
			// matches no member, which GetObjectPref can still parse.
			string  strValue = obj.ToString();

			try
			{
				// The result is discarded. The call only probes whether the keyword exists in
				// string form, and when it throws, the value is written as an enumeration instead.
				pref.get_String(m_prefCategory, category);
				pref.set_String(m_prefCategory, category, strValue);
			}
			catch
			{
				try
				{
					// Failures here are swallowed, so a value that neither form accepts is
					// silently not stored.
					pref.set_Enumeration(m_prefCategory, category, strValue);
				}
				catch
				{
				}
			}
      
		}



		private double GetNumberPref( IAdministerPreferences  pref, string  keyword, double  origNum )
		{
			try
			{
				// Callers cast the double to int, byte or ushort, so a stored 80.9 becomes 80 for
				// CorrelationQualityThreshold.
				return  pref.get_Number( m_prefCategory, keyword );
			}
			catch
			{
				// default in case of error
				return  origNum;
			}
		}


		private void PutNumberPref( IAdministerPreferences  pref, string  keyword, double num )
		{
			try
			{
				// Ints, bytes and ushorts arrive widened to double. Any failure to store is
				// ignored.
				pref.set_Number(m_prefCategory, keyword, num);
			}
			catch
			{
			}
		}


		private  bool  GetBoolPref(IAdministerPreferences pref, string keyword, bool  origVal)
		{
			try
			{
				// Same fallback rule as GetNumberPref: a missing or unreadable keyword yields the
				// current field value.
				return  pref.get_Boolean(m_prefCategory, keyword);
			}
			catch
			{
				// default in case of error
				return  origVal;
			}
		}


		private  void PutBoolPref(IAdministerPreferences pref, string keyword, bool  val )
		{
			try
			{
				pref.set_Boolean(m_prefCategory, keyword, val);
			}
			catch
			{
			}
		}

		private void    GetCmdPref( IAdministerPreferences pref, CmdPref  cmd )
		{
			// Starts empty so the Length test below can tell that the enumeration read failed.
			string  strValue = "";

			try
			{
				// first see if it's an enumeration
				strValue = pref.get_Enumeration( m_prefCategory, cmd.CategoryName );
			}
			catch
			{
			}        
			// .. then see if it's just a string
			try
			{
				// Also true when the enumeration entry exists but is empty; the string read then
				// replaces it.
				if( strValue.Length == 0 )      // Get the Enumeration failed !
				{
					strValue = pref.get_String( m_prefCategory, cmd.CategoryName );
				}
			}
			catch
			{
				// If the string read throws, the method leaves without running any command, and
				// LastCmdString keeps its earlier value.
				return;
			}
			
			// Runs the text as a Viewplex command through the container's command manager, which
			// must not be null. Exceptions from this call are not caught and leave ReadPrefs
			// before the remaining preferences are read.
			m_commandMgr.DoCommand( "Viewplex", strValue );
			// LastCmdString is updated only after the command returns and only for non-empty text.
			if( strValue != "" )
			{
				cmd.LastCmdString = strValue;
			}
		}


		private void PutCmdPref( IAdministerPreferences pref, CmdPref  cmd )
		{
			// Nothing is written unless isSet reports true, so an unset command leaves the stored
			// entry as it is.
			if (  cmd.isSet() )
			{
				try
				{                 
					// this should fail if it's an enumeration
					pref.get_String( m_prefCategory, cmd.CategoryName );
					// Uses the same probe as PutObjectPref: the string form is written only if it
					// already exists, and otherwise the enumeration form is written.
					pref.set_String( m_prefCategory, cmd.CategoryName, cmd.LastCmdString );
				}
				catch
				{
					// this hopefully should succeed, given the above.
					try
					{
						pref.set_Enumeration( m_prefCategory, cmd.CategoryName, cmd.LastCmdString );
					}
					catch
					{
					}
				}
			}
		}




		//==================================================================
		// public entry points begin here
		//==================================================================
		
		public VPPreferences( string prefCategory, ILGGMCommandManager  cmdMgr )
		{
			// The category is the first argument of every store read and write. The command
			// manager is used only when reading command preferences.
			m_prefCategory = prefCategory;
			m_commandMgr = cmdMgr;

			// initialize to factory vals
			cursorMode                  = new CmdPref( "CursorMode");
			sysMouseMode                = new CmdPref( "SystemMouseMode" );
			toggleMode                  = new CmdPref( "ToggleMode" );
			// These are factory defaults. ReadPrefs falls back to them for any keyword it cannot
			// read, unless earlier reads have already changed the fields.
			imageLoad                   = ImageLoadPref.LoadDefaultAlways;
			CorrelationQualityThreshold = 80;
			CorrelationSlope            = 50;
			CorrelationContrast         = 50;
			cursorType                  = dvoCursorTypes.dvoCursorCorrel;
			cursorSize                  = 16;
			cursorThickness             = 1;
			cursorColorRed              = 255;
			cursorColorGreen            = 255;
			cursorColorBlue             = 255;
			zoomboxThickness            = 1;
			zoomboxColorRed             = 255;
			zoomboxColorGreen           = 0;
			zoomboxColorBlue            = 0;
			zoomboxStippleFactor        = 1;
			// All 16 bits are set.
			zoomboxStipplePattern       = 0xFFFF;
			zoomboxXor                  = false;

			UseZoomLimits               = false;
			// 0.0009765625 is 1/1024, that is 2 to the power of -10.
			DefaultMinZoom              = 0.0009765625;
			DefaultMaxZoom              = 64.0;
			DefaultMinZoomNoPyramids    = 1.0;              // Zoom with no pyramids is only valid up to 1:1
			DefaultMaxZoomNoPyramids    = 64.0;

			draStretch                  = dvoRasterStretchType.dvoDRAFrequentValue;
			angularDisplayUnits         = AngularUnitPref.DecimalDegrees;
			stretch8BitImages           = false;        		
			localizedDRA                = false;
	    
			imgAdjWheelSensitivity      = 1.0;     
			imgAdjButtonSensitivity     = 1.0;      
        
			// Internal Prefs      
			_internalPrefs              = new InternalPreferences();
			doEpipolarAdjustment        = true;                    
			VPMgrAllowsBlankSpace       = true;            
			doWarmRestart               = false;         
			drawActiveViewportBorder    = true;
			showAdvancedExplorerIcons   = true;
		}


		public void ReadPrefs()
		{
			// A fresh administrator is obtained on every call, with the same arguments that
			// WritePrefs uses.
			IPreferenceManager  erstat      = new ERasterStatusClass();
			IAdministerPreferences  dbPref  = (IAdministerPreferences)erstat.get_Administrator( true, false, "" );

			// Command preferences are read first, and each one runs its command before any other
			// field is loaded.
			GetCmdPref( dbPref, toggleMode);
			GetCmdPref( dbPref, cursorMode);
			GetCmdPref( dbPref, sysMouseMode);
			// Passing the current value tells the helper which enum type to parse and gives it a
			// fallback.
			imageLoad                   = (ImageLoadPref)          GetObjectPref( dbPref, imageLoad );

			// The default is passed as a double and the result is truncated back to int.
			CorrelationQualityThreshold = (int) GetNumberPref( dbPref, "CorrelationQualityThreshold", CorrelationQualityThreshold );

			CorrelationContrast         = (int) GetNumberPref( dbPref, "CorrelationContrast", CorrelationContrast );
			CorrelationSlope            = (int) GetNumberPref( dbPref, "CorrelationSlope", CorrelationSlope );
	
			cursorType                  = (dvoCursorTypes)         GetObjectPref( dbPref, cursorType );
			cursorSize                  = GetNumberPref( dbPref, "CursorSize", cursorSize );
			cursorThickness             = (int) GetNumberPref( dbPref, "CursorThickness", cursorThickness );
			cursorColorRed              = (int) GetNumberPref( dbPref, "CursorColorRed", cursorColorRed );
			cursorColorGreen            = (int) GetNumberPref( dbPref, "CursorColorGreen", cursorColorGreen );
			// The lowercase keyword matches the one in WritePrefs, so this value round-trips.
			cursorColorBlue             = (int) GetNumberPref( dbPref, "cursorColorBlue", cursorColorBlue );
			zoomboxThickness            = (int) GetNumberPref( dbPref, "ZoomboxThickness", zoomboxThickness );
			zoomboxColorRed             = (int) GetNumberPref( dbPref, "ZoomboxColorRed", zoomboxColorRed );
			zoomboxColorGreen           = (int) GetNumberPref( dbPref, "ZoomboxColorGreen", zoomboxColorGreen );
			zoomboxColorBlue            = (int) GetNumberPref( dbPref, "ZoomboxColorBlue", zoomboxColorBlue );
			// The default 1 fits a byte, and so does any stored whole number from 0 to 255.
			zoomboxStippleFactor        = (byte) GetNumberPref( dbPref, "ZoomboxStippleFactor", zoomboxStippleFactor );
			zoomboxStipplePattern       = (ushort) GetNumberPref( dbPref, "ZoomboxStipplePattern", zoomboxStipplePattern );
			zoomboxXor                  = GetBoolPref( dbPref, "ZoomboxXor", zoomboxXor );

			UseZoomLimits               = GetBoolPref( dbPref, "UseZoomLimits", UseZoomLimits );
			DefaultMinZoom              = GetNumberPref( dbPref, "DefaultMinZoom", DefaultMinZoom );
			DefaultMaxZoom              = GetNumberPref( dbPref, "DefaultMaxZoom", DefaultMaxZoom );
			DefaultMinZoomNoPyramids    = GetNumberPref( dbPref, "DefaultMinZoomNoPyramids", DefaultMinZoomNoPyramids );
			DefaultMaxZoomNoPyramids    = GetNumberPref( dbPref, "DefaultMaxZoomNoPyramids", DefaultMaxZoomNoPyramids );
	
			draStretch                  = (dvoRasterStretchType)   GetObjectPref( dbPref, draStretch );
			angularDisplayUnits         = (AngularUnitPref)        GetObjectPref( dbPref, angularDisplayUnits );
			stretch8BitImages           = GetBoolPref( dbPref, "Stretch8Bit", stretch8BitImages );                   
			localizedDRA                = GetBoolPref( dbPref, "LocalizedDRA", localizedDRA );                   

			imgAdjWheelSensitivity      = GetNumberPref( dbPref, "ImgAdjWheelSensitivity", imgAdjWheelSensitivity );
			imgAdjButtonSensitivity     = GetNumberPref( dbPref, "ImgAdjButtonSensitivity", imgAdjButtonSensitivity );

			// Internal ApplicationPreferences Preferences
			doEpipolarAdjustment        = GetBoolPref( dbPref, "DoEpipolarAdjustment", doEpipolarAdjustment );
			VPMgrAllowsBlankSpace       = GetBoolPref( dbPref, "VPMgrAllowsBlankSpace", VPMgrAllowsBlankSpace );
			// doWarmRestart is stored under the keyword RestartWithPersistedState, which
			// WritePrefs also uses.
			doWarmRestart               = GetBoolPref( dbPref, "RestartWithPersistedState", doWarmRestart );
			drawActiveViewportBorder    = GetBoolPref( dbPref, "DrawActiveViewportBorder", drawActiveViewportBorder );	       
			showAdvancedExplorerIcons   = GetBoolPref( dbPref, "ShowAdvancedExplorerIcons", showAdvancedExplorerIcons );
		}



		public void WritePrefs()
		{
			IPreferenceManager         erstat   = new ERasterStatusClass();
			IAdministerPreferences     dbPref   = (IAdministerPreferences)erstat.get_Administrator( true, false, "" );

			// Fields are written with the same keywords that ReadPrefs reads, so a write followed
			// by a read restores them.
			PutCmdPref( dbPref, toggleMode    );
			PutCmdPref( dbPref, cursorMode    );
			PutCmdPref( dbPref, sysMouseMode  );
			PutObjectPref( dbPref, imageLoad );

			// The int fields are widened to double for the store; ReadPrefs truncates them back.
			PutNumberPref( dbPref, "CorrelationQualityThreshold",  CorrelationQualityThreshold );
			PutNumberPref( dbPref, "CorrelationContrast",          CorrelationContrast );
			PutNumberPref( dbPref, "CorrelationSlope",             CorrelationSlope );
	
			PutObjectPref( dbPref, cursorType );
			PutNumberPref( dbPref, "CursorSize",           cursorSize );
			PutNumberPref( dbPref, "CursorThickness",      cursorThickness );
			PutNumberPref( dbPref, "CursorColorRed",       cursorColorRed );
			PutNumberPref( dbPref, "CursorColorGreen",     cursorColorGreen );
			PutNumberPref( dbPref, "cursorColorBlue",      cursorColorBlue );

			PutNumberPref( dbPref, "ZoomboxThickness",     zoomboxThickness);
			PutNumberPref( dbPref, "ZoomboxColorRed",      zoomboxColorRed);
			PutNumberPref( dbPref, "ZoomboxColorGreen",    zoomboxColorGreen);
			PutNumberPref( dbPref, "ZoomboxColorBlue",     zoomboxColorBlue);
			PutNumberPref( dbPref, "ZoomboxStippleFactor", zoomboxStippleFactor);
			PutNumberPref( dbPref, "ZoomboxStipplePattern",zoomboxStipplePattern);
			PutBoolPref( dbPref, "ZoomboxXor",   zoomboxXor);

			PutBoolPref( dbPref, "UseZoomLimits",        UseZoomLimits );
			PutNumberPref( dbPref, "DefaultMinZoom",     DefaultMinZoom );
			PutNumberPref( dbPref, "DefaultMaxZoom",     DefaultMaxZoom );
			PutNumberPref( dbPref, "DefaultMinZoomNoPyramids", DefaultMinZoomNoPyramids );
			PutNumberPref( dbPref, "DefaultMaxZoomNoPyramids", DefaultMaxZoomNoPyramids );

			PutObjectPref( dbPref, draStretch );
			PutObjectPref( dbPref, angularDisplayUnits );
			PutBoolPref( dbPref, "Stretch8Bit",          stretch8BitImages );                                       
			PutBoolPref( dbPref, "LocalizedDRA",         localizedDRA );
                   
			PutNumberPref( dbPref, "ImgAdjWheelSensitivity",    imgAdjWheelSensitivity );
			PutNumberPref( dbPref, "ImgAdjButtonSensitivity",   imgAdjButtonSensitivity );
	 
			// Internal ApplicationPreferences Preferences
			PutBoolPref( dbPref, "DoEpipolarAdjustment",    doEpipolarAdjustment );
			PutBoolPref( dbPref, "VPMgrAllowsBlankSpace",   VPMgrAllowsBlankSpace );
			PutBoolPref( dbPref, "RestartWithPersistedState",   doWarmRestart );
			PutBoolPref( dbPref, "DrawActiveViewportBorder", drawActiveViewportBorder );	       
			PutBoolPref( dbPref, "ShowAdvancedExplorerIcons",    showAdvancedExplorerIcons );

			// make the changes permanent
			IStructuredPersistenceBuffer spb = dbPref as IStructuredPersistenceBuffer;
			// Commits the sets made on dbPref. The buffer is obtained from the same object that
			// received the sets, so they are saved together.
			spb.Save( true, false );
		}
	}
}
