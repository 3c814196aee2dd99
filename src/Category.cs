/*
 * Defines the set of update categories, each pairing a CategoryValue code with a display name, as
 * static fields of a value type. A reflection pass at type initialization gathers every public
 * static Category field into a map keyed by code, and TryCreate and Create consult that map only
 * to decide whether a code is known. Equality, hashing and ToString all go by the code alone, so
 * the name is carried along but never compared. The constructors are private, so outside code gets
 * instances from the static fields, the two factory methods or deserialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
	[Serializable]
	[DataContract(Name = "Category")]
	public struct Category
	{
		//============================================
		// Constant Definitions
		//============================================
		#region Fields
        
		public static readonly Category Application = new Category(new CategoryValue("AP"), "Application");

		/// <summary>
		/// Each field's code must differ from every other field's, since the map below is built
		/// with ToDictionary, which throws on a repeated key and would make the type fail to
		/// initialize; names, by contrast, are free text and are not checked.
		/// </summary>
		public static readonly Category SasDrive = new Category(new CategoryValue("AS"), "SAS_Drive");

		public static readonly Category Audio = new Category(new CategoryValue("AU"), "Audio");

		public static readonly Category Bios = new Category(new CategoryValue("BI"), "BIOS");

		public static readonly Category BmIde = new Category(new CategoryValue("BM"), "BMIDE");

		public static readonly Category BackupAndRecovery = new Category(new CategoryValue("BR"), "Backup_and_Recovery");

		public static readonly Category Battery = new Category(new CategoryValue("BT"), "Battery");

		public static readonly Category Cables = new Category(new CategoryValue("CA"), "Cables");

		public static readonly Category CarryingCases = new Category(new CategoryValue("CC"), "Carrying_Cases");

		public static readonly Category ResourceCd = new Category(new CategoryValue("CD"), "Resource_CD");

		public static readonly Category ChassisSystemManagement = new Category(new CategoryValue("CE"), "Chassis_System_Management");

		public static readonly Category Chassis = new Category(new CategoryValue("CH"), "Chassis");

		public static readonly Category ControlPoint = new Category(new CategoryValue("CL"), "ControlPoint");

		public static readonly Category Communications = new Category(new CategoryValue("CM"), "Communications");

		/// <summary>
		/// Names are stored exactly as written, so the casing and trailing underscores seen in this
		/// list, as in "Memory_", reach Name unchanged.
		/// </summary>
		public static readonly Category ContentManager = new Category(new CategoryValue("CO"), "contentmanager");

		public static readonly Category Cpu = new Category(new CategoryValue("CP"), "CPU");

        public static readonly Category SdCard = new Category(new CategoryValue("CR"), "SD_Card");

		public static readonly Category ChipSet = new Category(new CategoryValue("CS"), "Chip_Set");

		public static readonly Category Catalog = new Category(new CategoryValue("CT"), "Catalog");

		public static readonly Category ConfigurationUtilities = new Category(new CategoryValue("CU"), "Configuration_Utilities");

		public static readonly Category DriversForOsDeployment = new Category(new CategoryValue("DD"), "Drivers_for_OS_Deployment");

		public static readonly Category Diagnostics = new Category(new CategoryValue("DI"), "Diagnostics");

		public static readonly Category DocksStands = new Category(new CategoryValue("DK"), "Docks/Stands");

		public static readonly Category Idm = new Category(new CategoryValue("DM"), "IDM");

		public static readonly Category Documentation = new Category(new CategoryValue("DO"), "Documentation");

		public static readonly Category TorritixDataProtection = new Category(new CategoryValue("DP"), "Torritix_Data_Protection");

		public static readonly Category Das = new Category(new CategoryValue("DS"), "DAS");

		public static readonly Category EnergySmartSolutionAdvisorEssa = new Category(new CategoryValue("EA"), "Energy_Smart_Solution_Advisor_ESSA");

		public static readonly Category EnterpriseSolutions = new Category(new CategoryValue("EC"), "Enterprise_Solutions");

		public static readonly Category EvaluationFilesBeta = new Category(new CategoryValue("EF"), "Evaluation_Files_Beta");

		public static readonly Category EnterpriseHddSsd = new Category(new CategoryValue("EH"), "Enterprise_HDD/SSD");

		public static readonly Category Esm = new Category(new CategoryValue("ES"), "ESM");

		public static readonly Category FibreChannel = new Category(new CategoryValue("FC"), "Fibre_Channel");

		public static readonly Category FibreChannelRaid = new Category(new CategoryValue("FR"), "Fibre_Channel_RAID");

		public static readonly Category Firmware = new Category(new CategoryValue("FW"), "Firmware");

		public static readonly Category StorageCenter = new Category(new CategoryValue("GE"), "Storage_Center");

		public static readonly Category GeneralInformation = new Category(new CategoryValue("GI"), "General_Information");

		public static readonly Category Handhelds = new Category(new CategoryValue("HH"), "Handhelds");

		public static readonly Category IdeEide = new Category(new CategoryValue("ID"), "IDE/EIDE");

		public static readonly Category SoftwareImages = new Category(new CategoryValue("IM"), "Software_Images");

		public static readonly Category Input = new Category(new CategoryValue("IN"), "Input");

		public static readonly Category NotebookLcd = new Category(new CategoryValue("LD"), "Notebook_LCD");

		public static readonly Category Mechanicals = new Category(new CategoryValue("MC"), "Mechanicals");

		public static readonly Category Memory = new Category(new CategoryValue("MM"), "Memory_");

		public static readonly Category Displays = new Category(new CategoryValue("MN"), "Displays");

		public static readonly Category Mpeg = new Category(new CategoryValue("MP"), "MPEG");

		public static readonly Category MiscellaneousUtilities = new Category(new CategoryValue("MU"), "Miscellaneous_Utilities");

		public static readonly Category NotebookAccessories = new Category(new CategoryValue("NA"), "Notebook_Accessories");

		public static readonly Category NonTorritixFiles = new Category(new CategoryValue("ND"), "Non-Torritix_Files");

		public static readonly Category Network = new Category(new CategoryValue("NI"), "Network");

		public static readonly Category NewPointOfSalesSolution = new Category(new CategoryValue("NO"), "New_Point_of_Sales_Solution");

		public static readonly Category NonSdlSoftwareAndPeripherals = new Category(new CategoryValue("NP"), "Non_SDL_Software_&_Peripherals");

		public static readonly Category Nas = new Category(new CategoryValue("NS"), "NAS");

		public static readonly Category OldFlashBiosFiles = new Category(new CategoryValue("OB"), "Old_FlashBIOS_Files");

		public static readonly Category EmbeddedSolutions = new Category(new CategoryValue("OD"), "Embedded_Solutions");

		public static readonly Category OdmImage = new Category(new CategoryValue("OI"), "ODM_Image");

		public static readonly Category OpenManageCd = new Category(new CategoryValue("OM"), "OpenManage_CD");

		public static readonly Category OpenManageApplication = new Category(new CategoryValue("OP"), "Open_Manage_Application");

		public static readonly Category OperatingSystem = new Category(new CategoryValue("OS"), "Operating_System_");

		public static readonly Category Output = new Category(new CategoryValue("OT"), "Output");

		public static readonly Category PatchesAndFixes = new Category(new CategoryValue("PA"), "Patches_And_Fixes");

		public static readonly Category PcieSss = new Category(new CategoryValue("PC"), "PCIe_SSS");

		public static readonly Category ImagingSolutions = new Category(new CategoryValue("PE"), "Imaging_Solutions");

		public static readonly Category PgTestRoadblocks = new Category(new CategoryValue("PG"), "PG_Test_Roadblocks");

		public static readonly Category Packaging = new Category(new CategoryValue("PK"), "Packaging");

		public static readonly Category Printers = new Category(new CategoryValue("PR"), "Printers");

		public static readonly Category Power = new Category(new CategoryValue("PS"), "Power");

		public static readonly Category ResolutionAssistant = new Category(new CategoryValue("RA"), "Resolution_Assistant");

		public static readonly Category RcdImport = new Category(new CategoryValue("RI"), "RCD_Import");

		public static readonly Category RackSolutions = new Category(new CategoryValue("RK"), "Rack_Solutions");

		public static readonly Category RemovableStorage = new Category(new CategoryValue("RS"), "Removable_Storage");

		public static readonly Category SerialAta = new Category(new CategoryValue("SA"), "Serial_ATA");

		public static readonly Category SystemBoard = new Category(new CategoryValue("SB"), "System_Board");

		public static readonly Category Scsi = new Category(new CategoryValue("SC"), "SCSI");

		public static readonly Category SupportCd = new Category(new CategoryValue("SD"), "Support_CD");

		public static readonly Category SasNonRaid = new Category(new CategoryValue("SE"), "SAS_Non-RAID");

		public static readonly Category SasRaid = new Category(new CategoryValue("SF"), "SAS_RAID");

		public static readonly Category StorageController = new Category(new CategoryValue("SG"), "Storage_Controller");

		public static readonly Category ScsiDrive = new Category(new CategoryValue("SH"), "SCSI_Drive");

		public static readonly Category IscsiRaid = new Category(new CategoryValue("SI"), "iSCSI_RAID");

		public static readonly Category CmSdk = new Category(new CategoryValue("SK"), "CMSDK");

		public static readonly Category SystemsManagement = new Category(new CategoryValue("SM"), "Systems_Management");

		public static readonly Category ScsiNonRaid = new Category(new CategoryValue("SN"), "SCSI_non-RAID");

		public static readonly Category StorageSystemEngineeringTeam = new Category(new CategoryValue("SO"), "Storage_System_Engineering_Team");

		public static readonly Category SecurityEncryption = new Category(new CategoryValue("SP"), "Security_Encryption");

		public static readonly Category ScsiRaid = new Category(new CategoryValue("SR"), "SCSI_RAID");

		public static readonly Category SanSoftware = new Category(new CategoryValue("SS"), "SAN_Software");

		public static readonly Category Storage = new Category(new CategoryValue("ST"), "Storage");

		public static readonly Category LifecycleController = new Category(new CategoryValue("SV"), "Lifecycle_Controller");

		public static readonly Category Security = new Category(new CategoryValue("SY"), "Security");

		public static readonly Category SecureSystemsManagement = new Category(new CategoryValue("SZ"), "Secure_Systems_Management");

		public static readonly Category TapeAutomation = new Category(new CategoryValue("TA"), "Tape_Automation");

		public static readonly Category TapeDrives = new Category(new CategoryValue("TH"), "Tape_Drives");

		public static readonly Category Thermals = new Category(new CategoryValue("TR"), "Thermals");

		public static readonly Category TapeSoftware = new Category(new CategoryValue("TS"), "Tape_Software");

		public static readonly Category SystemUtilities = new Category(new CategoryValue("UT"), "System_Utilities");

		public static readonly Category Video = new Category(new CategoryValue("VI"), "Video");

        /// <summary>
        /// Camera sits out of alphabetical order but still ahead of the map, which is what matters:
        /// any Category field declared before the map is picked up.
        /// </summary>
        public static readonly Category Camera = new Category(new CategoryValue("CK"), "Camera");

		/// <summary>
		/// Static field initializers run in textual order, so this map must stay after every
		/// Category field; placed earlier, GetValue would read fields not yet assigned and the map
		/// would hold default values instead of the real categories. The FieldType filter keeps
		/// this dictionary field out of its own scan.
		/// </summary>
		private static readonly Dictionary<CategoryValue, Category> _CategoryValueToCategoryMap =
			(from item in typeof(Category).GetFields(System.Reflection.BindingFlags.Static |
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly)
					where item.FieldType == typeof(Category)
					select item.GetValue(null)).Cast<Category>().
				ToDictionary(item => item.Value, item => item);
		#endregion

		//============================================
		// Property Definitions
		//============================================
		#region Properties

		private CategoryValue _Value;
		/// <summary>
		/// The private setter lets the data contract serializer restore the code from a message
		/// while outside code cannot change it after construction.
		/// </summary>
		[DataMember(Name = "Value")]
		public CategoryValue Value
		{
			get { return _Value; }

			private set { _Value = value; }
		}

		private string _Name;
		/// <summary>
		/// Name may be null: the single-argument constructor passes null, and TryCreate stores
		/// whatever name the caller supplies.
		/// </summary>
		[DataMember(Name = "Name")]
		public String Name
		{
			get { return _Name; }

			private set { _Name = value; }
		}
		#endregion

		//============================================
		// Constructors
		//============================================
		#region Constructors

		private Category(CategoryValue value) : this(value, null)
		{
		}

		/// <summary>
		/// Writes the backing fields directly; every static field initializer above comes through
		/// here.
		/// </summary>
		private Category(CategoryValue value, string name)
		{
			_Value = value;
			_Name = name;
		}
		#endregion

		//============================================
		// Override Definitions
		//============================================
		#region Override Definitions

		/// <exclude/>
		public override int GetHashCode()
		{
			// Hashing only the code keeps GetHashCode consistent with Equals, which lets Category
			// serve as a dictionary key even when names differ.
			return _Value.GetHashCode();
		}

		/// <exclude/>
		public override bool Equals(object obj)
		{
		    // A boxed value of any other type, or null, is never equal to a Category.
		    if (!(obj is Category))
		    {
		        return false;
		    }

			var category = (Category)obj;
			// Only the codes are compared: a Category built by TryCreate with code "BI" and name
			// "Custom" equals Bios.
			return _Value == category._Value;
		}

		/// <exclude/>
		public override string ToString()
		{
            // Returns the code, not the display name, through CategoryValue's conversion to
            // string; use Name for display text.
            return _Value;
		}
		#endregion

		//============================================
		// Operator Definitions
		//============================================
		#region Operator Definitions

		/// <exclude/>
		public static bool operator ==(Category left, Category right)
		{
			// The static object.Equals boxes both sides and, as neither box is null, ends in the
			// Equals override above, so == also compares codes only.
			return Equals(left, right);
		}

		/// <exclude/>
		public static bool operator !=(Category left, Category right)
		{
			// Defined as the negation of the same call, so != can never disagree with ==.
			return !Equals(left, right);
		}
		#endregion

		//============================================
		// Helper Functions
		//============================================
		#region Helpers

		public static Category Create(CategoryValue categoryValue, string name)
		{
			// Create is the throwing form of TryCreate: it returns the new Category for a known
			// code and raises ArgumentException naming the code otherwise.
			Category category;
			if(TryCreate(categoryValue, name, out category))
				return category;

			throw new ArgumentException(string.Format("Unable to map category value '{0}' to a Category", categoryValue));
		}

		public static bool TryCreate(CategoryValue categoryValue, string name, out Category category)
		{
			// The out value is always built from the caller's code and name, even when the code is
			// unknown and false is returned, so callers must check the result before using it.
			category = new Category(categoryValue, name);
			// The map answers only whether the code is known; the returned Category is never taken
			// from the map, so its Name is the caller's rather than the table's. Example: passing
			// Bios.Value with a null name returns true and a Category that equals Bios but whose
			// Name is null.
			return _CategoryValueToCategoryMap.ContainsKey(categoryValue);
		}
		#endregion
	}
}
