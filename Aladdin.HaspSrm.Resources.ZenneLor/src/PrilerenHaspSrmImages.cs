/*
 * Resolves a caller's icon choice to a picture by its position in a list. Each category has a
 * private static array of PrilerenImageInfo objects, built from a fixed resource-name prefix plus
 * a file name. Each category also has a matching public enum whose members count up from zero in
 * the same order. Each public GetImage overload casts its enum value to Int32 and passes the
 * matching array and that index to the private GetImage helper, which checks the range and returns
 * the entry's Image or null. Adding or reordering an icon means editing the array and its enum
 * together at the same position, or every later member selects the wrong picture.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Aladdin.HaspSrm.Resources.ZenneLor
{
/// <summary>
/// Holds only static members. The enums are nested public types, so callers write them as
/// PrilerenHaspSrmImages.PrilerenMiscIcons and so on. All the arrays of every category are built
/// together by the type's static initialisation on first use of the class.
/// </summary>
public class PrilerenHaspSrmImages
{
    /// <summary>
    /// Each prefix ends in a dot, so prefix plus file name forms one dotted resource name, e.g.
    /// BaseNameActionsInView + "Export.png". The file names keep their spaces and case exactly as
    /// written in the arrays below.
    /// </summary>
    private const string BaseNameActionsInView = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Actions_in_Views."; 
    private const string BaseNameActionsInWindowsButtons = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Actions_in_Windows_Buttons."; 
    
    private const string BaseNameAttributes = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Attributes."; 
    private const string BaseNameObjects = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Objects."; 
    private const string BaseNameViews = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Views."; 
    private const string BaseNameMisc = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Misc.";
    /// <summary>
    /// Prefix for the sixteen animation frames listed in _arrayOfImageInfo_RotatingCirclesControl.
    /// </summary>
    private const string BaseNameRotatingCircals = "Aladdin.HaspSrm.Resources.ZenneLor.Final_Icons.Rotating_Circles_Control."; 
    
    /// <summary>
    /// Position is the key: entry N is what GetImage returns for the PrilerenActionsInViewsIcons
    /// member whose value is N. The 54 entries run from 0 to 53; for example, get_c2v.png is 41
    /// (GetC2V) and duplicate_channel.png is 53 (DuplicateChanel). New icons must be appended here
    /// and to the enum at the same place.
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_ActionsInView = 
    {
        new PrilerenImageInfo(BaseNameActionsInView + "Activate Product.png"),                    
        new PrilerenImageInfo(BaseNameActionsInView + "Bundle Provisional Products.png"),                    
        new PrilerenImageInfo(BaseNameActionsInView + "Change_Master_Key_Password.png"),                    
        new PrilerenImageInfo(BaseNameActionsInView + "Check-in C2V.png"),                    
        new PrilerenImageInfo(BaseNameActionsInView + "Delete - Remove.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Duplicate Feature.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Duplicate Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Duplicate User.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Edit Batch Code.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Edit Customers.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Edit Feature.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Edit Order.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Edit Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Edit User.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Export.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Generate RTE Installer.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Hide Filters.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Cancallation Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Customer.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Feature.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Production Order.png"),        
        new PrilerenImageInfo(BaseNameActionsInView + "New User.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Vendor.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New_Modification_Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Obsolete.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Open Customers.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Open Feature.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Open Order.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Open Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Set Dongle Clock 2.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Produce.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Re_Introduce_Master_Key.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "RUS_Branding.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Set as Complete.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Show Filters.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Unobsolete.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "User Password.png"),        
        new PrilerenImageInfo(BaseNameActionsInView + "Edit Mail Properties 3.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "New Provisional Product.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "Format.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "get_c2v.png"),

        // ------- VendorPortal Actions In Views ------- 
        new PrilerenImageInfo(BaseNameActionsInView + "update_license.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "reopen_order.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "one_report.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "run_report2.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "new_schedule_report.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "open_schedule_report.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "suspend_schedule_report.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "reactivate_schedule_report.png"),
        new PrilerenImageInfo(BaseNameActionsInView + "view_license.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "new_channel.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "edit_channel.png"), 
        new PrilerenImageInfo(BaseNameActionsInView + "duplicate_channel.png"), 
    };

    /// <summary>
    /// Forty entries, 0 to 39, matched by position to PrilerenActionInWindowsButtonsIcons. The
    /// trailing index notes on blink_on, queue and format_key mark 32, 38 and 39, the same numbers
    /// the enum reaches by implicit counting.
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_ActionsInWindowsButtons = 
    {
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Add.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Burn Now.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Clear Customer.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Close Window 2.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Close Window.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Done.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Edit Customer.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Generate File V2C Case.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Generate File.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Go.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Memory.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "MemoryEdit.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "MemoryReadOnly.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Move Down.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Move Left.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Move Right.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "New Customer.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Produce Now.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Remove.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Save for Later.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Search.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "New Segment.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Edit Segment.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Delete Segment.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Load From File.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Undo.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Advanced.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Simple.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Modify License.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Cancel License.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Overwrite License.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "License As Is.png"),

        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "blink_on.png"), // 32
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "Overwrite.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "clear.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "locate_key.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "remove_key.png"), 
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "key_details.png"),
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "queue.png"), // 38
        new PrilerenImageInfo(BaseNameActionsInWindowsButtons + "format_key.png"), // 39
    };

    /// <summary>
    /// Fifteen entries, 0 to 14, in PrilerenAttributesIcons order. Both P-Keys files are kept: index
    /// 8 holds the one with the longer name and index 9 the plain one.
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_Attributes = 
    {
        new PrilerenImageInfo(BaseNameAttributes + "Base Product.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Cancelling.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Incorporated in product.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Indicator Provisioned Products.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Lock - was not required.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Modification.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Order type - Dongles.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Order Type - Extension.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Order type - P-Keys -- the version you did not select.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Order type - P-Keys.png"),
        new PrilerenImageInfo(BaseNameAttributes + "test-1.png"),                
        new PrilerenImageInfo(BaseNameAttributes + "Vendor.png"),
        new PrilerenImageInfo(BaseNameAttributes + "ISV.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Feature.png"),
        new PrilerenImageInfo(BaseNameAttributes + "Managed.png"),
    };
            
    /// <summary>
    /// Seven entries, 0 to 6, in PrilerenObjectsIcons order; for example, hasp-container.png is 3
    /// (HaspContainer).
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_Objects = 
    {
        new PrilerenImageInfo(BaseNameObjects + "Customer.png"),
        new PrilerenImageInfo(BaseNameObjects + "Feature Groop.png"),
        new PrilerenImageInfo(BaseNameObjects + "Feature.png"),
        new PrilerenImageInfo(BaseNameObjects + "hasp-container.png"),
        new PrilerenImageInfo(BaseNameObjects + "Product.png"),
        new PrilerenImageInfo(BaseNameObjects + "production-order.png"),
        new PrilerenImageInfo(BaseNameObjects + "Vendor.png"),        
    };    

    /// <summary>
    /// Eleven entries in PrilerenViewsIcons order. The last three, report_list,
    /// current_scheduled_reports and distribution_channel, are reached through Reports (8),
    /// Schedules (9) and Chanels (10).
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_Views = 
    {
        new PrilerenImageInfo(BaseNameViews + "Customers.png"),
        new PrilerenImageInfo(BaseNameViews + "Licensed Features.png"),
        new PrilerenImageInfo(BaseNameViews + "order taking.png"),
        new PrilerenImageInfo(BaseNameViews + "Production Queue.png"),
        new PrilerenImageInfo(BaseNameViews + "R&D Activities.png"),
        new PrilerenImageInfo(BaseNameViews + "Sellable Products.png"),
        new PrilerenImageInfo(BaseNameViews + "Users.png"),
        new PrilerenImageInfo(BaseNameViews + "Vendors.png"),

        new PrilerenImageInfo(BaseNameViews + "report_list.png"),
        new PrilerenImageInfo(BaseNameViews + "current_scheduled_reports.png"),
        new PrilerenImageInfo(BaseNameViews + "distribution_channel.png"),
    }; 
        
    /// <summary>
    /// Twenty-nine entries, 0 to 28, grouped the same way as PrilerenMiscIcons: three
    /// business-studio pictures, then twelve general symbols from check_mark to warning, then
    /// fourteen key-type and status marks ending with information.png at 28.
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_Misc = 
    {
        // PRILEREN Business Studio         
        new PrilerenImageInfo(BaseNameMisc + "business-studio_about.png"),
        new PrilerenImageInfo(BaseNameMisc + "business-studio_log-in.png"),
        new PrilerenImageInfo(BaseNameMisc + "business-studio_splash.png"),

        new PrilerenImageInfo(BaseNameMisc + "check_mark.png"),
        new PrilerenImageInfo(BaseNameMisc + "check_mark_grn.png"),
        new PrilerenImageInfo(BaseNameMisc + "check_mark_round.png"),
        new PrilerenImageInfo(BaseNameMisc + "generic_action_item.png"),
        new PrilerenImageInfo(BaseNameMisc + "generic_view_item.png"),
        new PrilerenImageInfo(BaseNameMisc + "Help.png"),
        new PrilerenImageInfo(BaseNameMisc + "helpButton.png"),
        new PrilerenImageInfo(BaseNameMisc + "initial_order_icon.png"),
        new PrilerenImageInfo(BaseNameMisc + "refresh.png"),
        new PrilerenImageInfo(BaseNameMisc + "separator.png"),
        new PrilerenImageInfo(BaseNameMisc + "settings.png"),
        new PrilerenImageInfo(BaseNameMisc + "warning.png"),

        new PrilerenImageInfo(BaseNameMisc + "netKey.png"),
        new PrilerenImageInfo(BaseNameMisc + "check_mark_grn_thik.png"),
        new PrilerenImageInfo(BaseNameMisc + "x_mark_red.png"),
        new PrilerenImageInfo(BaseNameMisc + "v_mark_green.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_drive.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_max.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_net.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_net_time.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_pro.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_time.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_sl.png"),
        new PrilerenImageInfo(BaseNameMisc + "key_type_express_card.png"),
        new PrilerenImageInfo(BaseNameMisc + "error_round.png"),
        new PrilerenImageInfo(BaseNameMisc + "information.png"),
        new PrilerenImageInfo(BaseNameMisc + "unknown.png"),
    };   
    
    /// <summary>
    /// Frames in play order: the file numbered k (001 to 016) sits at index k-1, which is the value
    /// of enum member RotatingCirclesk.
    /// </summary>
    private static readonly PrilerenImageInfo[] _arrayOfImageInfo_RotatingCirclesControl = 
    {
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_001.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_002.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_003.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_004.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_005.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_006.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_007.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_008.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_009.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_010.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_011.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_012.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_013.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_014.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_015.png"),
        new PrilerenImageInfo(BaseNameRotatingCircals + "rotating_circles_016.png"),
    }; 
    
    /// <summary>
    /// Private and empty, so the class cannot be instantiated; every member is reached statically.
    /// </summary>
    private PrilerenHaspSrmImages()
    {
    }

    /// <summary>
    /// Casting the enum to Int32 gives its declared position; for example, Export gives 14 and
    /// returns Export.png. A value outside the declared members, which a C# cast to the enum
    /// allows, yields null from the helper rather than throwing.
    /// </summary>
    public static Image GetImage(PrilerenActionsInViewsIcons inActionsInViewsIcons)
    {
        Int32 aIndex = (Int32)inActionsInViewsIcons;
        return (GetImage(_arrayOfImageInfo_ActionsInView, aIndex)); 
    }

    /// <summary>
    /// Same pattern for dialog buttons: Blink casts to 32 and returns blink_on.png, and FormatKey,
    /// the last member, casts to 39, the array's final index.
    /// </summary>
    public static Image GetImage(PrilerenActionInWindowsButtonsIcons inActionInWindowsButtonsIcons)
    {
        Int32 aIndex = (Int32)inActionInWindowsButtonsIcons;
        return (GetImage(_arrayOfImageInfo_ActionsInWindowsButtons, aIndex)); 
    }

    /// <summary>
    /// Test1 casts to 10 and returns test-1.png. (PrilerenAttributesIcons)15 equals the array
    /// length and so returns null.
    /// </summary>
    public static Image GetImage(PrilerenAttributesIcons inAttributesIcons)
    {
        Int32 aIndex = (Int32)inAttributesIcons;
        return (GetImage(_arrayOfImageInfo_Attributes, aIndex)); 
    }
    
    /// <summary>
    /// Customers casts to 0 and selects Customer.png, the first object entry.
    /// </summary>
    public static Image GetImage(PrilerenObjectsIcons inObjectsIcons)
    {
        Int32 aIndex = (Int32)inObjectsIcons;
        return (GetImage(_arrayOfImageInfo_Objects, aIndex)); 
    }
   
    /// <summary>
    /// RnDActivities casts to 4, which selects the R&amp;D Activities.png entry.
    /// </summary>
    public static Image GetImage(PrilerenViewsIcons inViewsIcons)
    {
        Int32 aIndex = (Int32)inViewsIcons;
        return (GetImage(_arrayOfImageInfo_Views, aIndex)); 
    } 
    
    /// <summary>
    /// KeyTypeSL casts to 25, which selects key_type_sl.png; any value from 30 upward returns null.
    /// </summary>
    public static Image GetImage(PrilerenMiscIcons inMiscIcons)
    {
        Int32 aIndex = (Int32)inMiscIcons;
        return (GetImage(_arrayOfImageInfo_Misc, aIndex)); 
    } 
  
    /// <summary>
    /// Lets a busy animation fetch one frame per tick by enum value. An index of 16 returns null
    /// rather than wrapping back to the first frame.
    /// </summary>
    public static Image GetImage(PrilerenRotatingCirclesControl inRotatingCircleIcons)
    {
        Int32 aIndex = (Int32)inRotatingCircleIcons;
        return (GetImage(_arrayOfImageInfo_RotatingCirclesControl, aIndex)); 
    } 
      
    /// <summary>
    /// Shared lookup behind all seven overloads. It takes Object[] so that any of the typed arrays
    /// can be passed in through C# array covariance. It never throws for bad input: a null array, a
    /// negative index or an index at or beyond Length all return null, e.g. index 7 on the
    /// seven-entry objects array.
    /// </summary>
    private static Image GetImage(Object[] inArrayOfObjects, Int32 inIndex)
    {
        // Starts as null and is replaced only when every check passes, so each failed check falls
        // through to the single return.
        Image aResultImage = null;
        // Short-circuit order matters here. The null test comes first so Length is never read on a
        // null array, and both bounds are checked before indexing, so an IndexOutOfRangeException
        // cannot occur.
        if ((inArrayOfObjects != null) && 
            (inIndex >= 0) && 
            (inIndex < inArrayOfObjects.Length))
        {
            Object aItem = inArrayOfObjects[inIndex];
            // A null slot yields null instead of a NullReferenceException.
            if (aItem != null)
            {
                // The as cast turns any element that is not a PrilerenImageInfo into null rather
                // than throwing InvalidCastException. With the typed arrays above, every non-null
                // element passes.
                PrilerenImageInfo aImageInfo = aItem as PrilerenImageInfo;
                if (aImageInfo != null)
                {
                    // The picture comes from the info object's Image property; how and when that
                    // property produces it is up to PrilerenImageInfo.
                    aResultImage = aImageInfo.Image; 
                } 
            }
        }
        return (aResultImage); 
    }
    
    /// <summary>
    /// Member values are implicit positions counting up from the explicit Add = 0. Each name must
    /// therefore stay at the same place as its file in _arrayOfImageInfo_ActionsInWindowsButtons;
    /// for example, ProductNow, at 17, selects Produce Now.png.
    /// </summary>
    public enum PrilerenActionInWindowsButtonsIcons
    {
        Add = 0,
        BurnNow,
        ClearCustomer,
        CloseWindow2,
        CloseWindow,
        Done,
        EditCustomer,
        GenerateFileV2CCase, 
        GenerateFile,
        Go,
        Memory,
        MemoryEdit, 
        MemoryReadOnly, 
        MoveDown,
        MoveLeft,
        MoveRight,
        NewCustomer,
        ProductNow,
        Remove,
        SaveForLater,
        Search,
        NewSegment,
        EditSegment,
        DeleteSegment,
        LoadFromFile,
        Undo,
        Advanced,
        Simple,
        ModifyLicense,
        CancelLicense, 
        OverwriteLicense,
        AsIsLicense,

        /// <summary>
        /// Numbering continues across the blank line, so Blink is 32, matching the blink_on.png
        /// entry marked 32 in the array.
        /// </summary>
        Blink,
        Overwrite,
        Clear,
        LocateKey,
        RemoveKey,
        KeyDetails,
        Queue, // 38
        FormatKey, // 39
    }

    /// <summary>
    /// Counting starts at an explicit zero and runs implicitly up to DuplicateChanel at 53. For
    /// example, CheckIn2C2V is 3 (Check-in C2V.png) and ViewMasterLicense is 50 (view_license.png).
    /// </summary>
    public enum PrilerenActionsInViewsIcons
    {
        ActivateProduct = 0,
        BundleProvisionalProducts,
        ChangeMasterKeyPassword,
        CheckIn2C2V,
        Delete,
        DuplicateFeature,
        DuplicateProduct,
        DuplicateUser,
        EditBatchCode,
        EditCustomers,
        EditFeature,
        EditOrder,
        EditProduct,
        EditUser,
        Export,
        GenerateRteInstaller,
        HideFilters,
        NewCancallationProduct,
        NewCustomer,
        NewFeature,
        NewProduct,
        NewProductionOrder,
        NewUser,
        NewVendor,
        NewModificationProduct,
        Obsolete,
        OpenCustomers,
        OpenFeature,
        OpenOrder,
        OpenProduct,
        SetDongleClock2,
        Produce,
        ReIntroduceMasterKey,
        RUSBranding,
        SetAsComplete,
        ShowFilters,
        Unobsolete,
        UserPassword,
        EditMailProperties,
        NewProvisionalProduct,
        Format,
        GetC2V,
        UpdateLicense, 
        ReopenOrder,
        OneReport, 
        RunReport,
        NewScheduleReport,
        OpenScheduleReport,
        SuspendScheduleReport,
        ReactivateScheduleReport,
        ViewMasterLicense,
        NewChanel,
        EditChanel,
        DuplicateChanel,
    }
    
    /// <summary>
    /// OrderTypeProductKeys1 (8) and OrderTypeProductKeys (9) select the two separate P-Keys files;
    /// Test1, at 10, is the last valid value.
    /// </summary>
    public enum PrilerenAttributesIcons
    {
        // Product-type marks of the distribution channels (vendor, ISV, feature, managed), at 11 to 14.
        A_vendor = 11,
        A_isv,
        A_feature,
        A_managed,
        BaseProduct = 0,
        Cancelling,
        IncorporatedInProduct,
        IndicatorProvisionedProducts,
        Lock,
        Modification,
        OrderTypeDongles,
        OrderTypeExtension,
        OrderTypeProductKeys1,
        OrderTypeProductKeys,
        Test1
    }
    
    /// <summary>
    /// Order matches _arrayOfImageInfo_Objects, so FeatureGroup (1) selects the file named Feature
    /// Groop.png.
    /// </summary>
    public enum PrilerenObjectsIcons
    {
        Customers = 0,
        FeatureGroup,
        Feature,
        HaspContainer,
        Product,
        ProductionOrder,
        Vendor,
    }

    /// <summary>
    /// Reports, Schedules and Chanels continue the count at 8, 9 and 10 after the blank line,
    /// matching the three report and channel entries appended to the views array.
    /// </summary>
    public enum PrilerenViewsIcons
    {
        Customers = 0,
        LicensedFeatures,
        OrderTaking,
        ProductionQueue,
        RnDActivities,
        SellableProducts,
        Users,
        Vendors,        

        Reports,
        Schedules,
        Chanels
    }
    
    /// <summary>
    /// Three groups are counted straight through: 0 to 2, 3 to 14 and 15 to 28. Inserting a member
    /// in an early group shifts every later value, so the misc array must change in step.
    /// </summary>
    public enum PrilerenMiscIcons
    {
        BusinessStudioAbout = 0,
        BusinessStudioLogIn,
        BusinessStudioSplash,

        CheckMark,
        CheckMarkGreen,
        CheckMarkRound,
        GenericActionItem,
        GenericViewItem,
        Help,
        HelpButton,
        InitialOrderIcon,
        Refresh,
        Separator,
        Settings,
        Warning,

        NetKey,
        CheckMarkGreenThick,
        XMarkRed,
        VMarkRed,
        KeyTypeDrive,
        KeyTypeMax,
        KeyTypeNet,
        KeyTypeNetTime,
        KeyTypePro,
        KeyTypeTime,
        KeyTypeSL,
        KeyTypeExpressCard,
        ErrorRound,
        Information,
        // Mark for a product type with no picture of its own (29).
        Unknown,
    }
    
    /// <summary>
    /// There is no explicit start, so RotatingCircles1 is 0 and the sixteen members cover indices 0
    /// to 15, one per frame file.
    /// </summary>
    public enum PrilerenRotatingCirclesControl
    {
        RotatingCircles1,
        RotatingCircles2,
        RotatingCircles3,
        RotatingCircles4,
        RotatingCircles5,
        RotatingCircles6,
        RotatingCircles7,
        RotatingCircles8,
        RotatingCircles9,
        RotatingCircles10,
        RotatingCircles11,
        RotatingCircles12,
        RotatingCircles13,
        RotatingCircles14,
        RotatingCircles15,
        RotatingCircles16,
    }
}
}
