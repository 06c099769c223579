/*
 * Converts status codes from five source enumerations (factory database, HASP, branding, RTE
 * installer and memory-file errors) into the one FactorySrmResult enumeration, and turns a
 * FactorySrmResult into message text. Each Translate overload seeds its result with
 * BSAPP_ERROR_TRANSLATION_FAILED, overwrites it in the single matching case and returns it, so an
 * input without a case comes back as that code. ErrorMessage returns an empty string for that
 * code. Otherwise it asks the FactorySrmResultStringsManager singleton for text and, for three
 * database results, appends the static ErrorTranslator.LastErrorCode. No instance state exists;
 * the strings manager and that static value are the only shared state read.
 */
using System.Text;
using Aladdin.HaspSrm.FactorySrm.Managers;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using System.Windows.Forms;

using Aladdin.VendorCenter.HaspApi;
using Aladdin.VendorCenter.FactoryDB;

namespace Aladdin.HaspSrm.FactorySrm {
	/// <summary>
	/// Holds only static members and one constant, so callers use it as
	/// FactorySrmResultMapper.Translate(...) or FactorySrmResultMapper.ErrorMessage(...). Overload
	/// resolution on the argument's enum type picks which mapping table runs. Because all five
	/// overloads share the name Translate and take different enum types, passing a plain int will
	/// not compile without a cast; even a literal 0 is ambiguous between them.
	/// </summary>
	public class FactorySrmResultMapper {
		//initial value for SRM result code. If such code returned, we failed to translate error.
		private const FactorySrmResult DefaultSrmResultErrorCode = FactorySrmResult.BSAPP_ERROR_TRANSLATION_FAILED;

		/// <summary>
		/// The constructor is protected and empty. Code outside the class hierarchy cannot create
		/// an instance, a subclass still can, and there is nothing to initialise because the class
		/// has no instance fields.
		/// </summary>
		protected FactorySrmResultMapper () {}

		// Converting FDB Error code
		public static FactorySrmResult Translate ( FdbReturnCode inFactoryDBCode ){
			// Every overload starts from DefaultSrmResultErrorCode, the class constant for
			// BSAPP_ERROR_TRANSLATION_FAILED, and returns it unchanged when no case matches. That
			// covers FdbReturnCode members that have no case below, and any integer cast into the
			// enum that has no named member. ErrorMessage later turns this exact value into an
			// empty string, so an untranslated database code reaches the user as no text at all
			// rather than as a wrong message.
			FactorySrmResult outFactorySrmResult = DefaultSrmResultErrorCode;
			// Each case assigns one result and breaks; no case falls through or shares a body, so
			// one input yields one output and the order of cases has no effect. The C# compiler
			// rejects two case labels with the same constant value, so if two FdbReturnCode names
			// ever shared a number, only one of them could be listed here. The success code,
			// FDB_STATUS_SUCCESS, is the only label in this switch that yields BSAPP_OK.
			switch( inFactoryDBCode ){
				// 0-Success-
				case FdbReturnCode.FDB_STATUS_SUCCESS 										: outFactorySrmResult = FactorySrmResult.BSAPP_OK; break;
				// 206-217- database (SQL-Server) errors 
				case FdbReturnCode.FDB_SERVER_DB_CONNECTION_STRING_NOT_DEFINED				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_CONNECTION_STRING_NOT_DEFINED; break;
				// NOT_DEFINED and UNDEFINED for the connection string are separate source codes
				// and are kept as separate results, each with its own entry in the strings
				// manager. Merging them would change which message ErrorMessage shows.
				case FdbReturnCode.FDB_SERVER_DB_CONNECTION_STRING_UNDEFINED				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_CONNECTION_STRING_UNDEFINED; break;
				// Most cases in this switch pair a source name FDB_X with the result name
				// BSAPP_FDB_X, which makes a new entry easy to check by eye. The compiler only
				// checks that both names exist, not that they correspond.
				case FdbReturnCode.FDB_SERVER_DB_ERROR_CONNECTING 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_ERROR_CONNECTING; break;
				// Failing to load a database procedure and a procedure not being supported, the
				// last case of this group, are separate results.
				case FdbReturnCode.FDB_SERVER_DB_UNABLE_LOAD_DB_PROCEDURE 					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_UNABLE_LOAD_DB_PROCEDURE; break;
				// Being unable to read an SQL script and the script not being found are separate
				// codes, so a caller can tell an unreadable script from an absent one.
				case FdbReturnCode.FDB_SERVER_DB_UNABLE_READ_SQL_SCRIPT 					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_UNABLE_READ_SQL_SCRIPT; break;
				case FdbReturnCode.FDB_SERVER_DB_SQL_SCRIPT_NOT_FOUND 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_SQL_SCRIPT_NOT_FOUND; break;
				case FdbReturnCode.FDB_SERVER_DB_ERROR_PREPARING_SQL 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_ERROR_PREPARING_SQL; break;
				// BSAPP_FDB_SERVER_DB_ERROR_EXECUTING_SQL is one of the three results for which
				// ErrorMessage appends the extended database error code. Routing this source code
				// to any other result would silently drop that suffix from the message.
				case FdbReturnCode.FDB_SERVER_DB_ERROR_EXECUTING_SQL 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_ERROR_EXECUTING_SQL; break;
				// A deadlock reported by the server becomes
				// BSAPP_FDB_SERVER_DB_ERROR_SQL_DEADLOCK, which ErrorMessage also extends with the
				// extended error code when one is present.
				case FdbReturnCode.FDB_SERVER_DB_ERROR_SQL_DEADLOCK 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_ERROR_SQL_DEADLOCK; break;
				case FdbReturnCode.FDB_SERVER_DB_CANT_CREATE_LOG_FILE_FOLDER 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_CANT_CREATE_LOG_FILE_FOLDER; break;
				case FdbReturnCode.FDB_SERVER_DB_UNABLE_RECOVER_FROM_DBI_ERROR 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_UNABLE_RECOVER_FROM_DBI_ERROR; break;
				case FdbReturnCode.FDB_SERVER_DB_DB_PROCEDURE_NOT_SUPPORTED 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DB_DB_PROCEDURE_NOT_SUPPORTED; break;
				// 1-33, client side errors (FDBI library)
				case FdbReturnCode.FDB_INVOKER_GENERAL_ERROR 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_GENERAL_ERROR; break;
				// The invoker codes each keep their own result instead of collapsing into
				// BSAPP_FDB_INVOKER_GENERAL_ERROR. A caller comparing results can therefore tell a
				// bad handle, an undefined method or a null hash apart.
				case FdbReturnCode.FDB_INVOKER_INVALID_HANDLE 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INVALID_HANDLE; break;
				case FdbReturnCode.FDB_INVOKER_METHOD_NOT_DEFINED 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_METHOD_NOT_DEFINED; break;
				// Null request and null response hashes map to separate results, as do the
				// tag-list and hash allocation failures further down.
				case FdbReturnCode.FDB_INVOKER_REQUEST_HASH_IS_NULL	 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_REQUEST_HASH_IS_NULL; break;
				case FdbReturnCode.FDB_INVOKER_RESPONSE_HASH_IS_NULL 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_RESPONSE_HASH_IS_NULL; break;
				case FdbReturnCode.FDB_INVOKER_ALLOC_TAGLIST_FAILED 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_ALLOC_TAGLIST_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_ENCODE_REQUEST_FAILED 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_ENCODE_REQUEST_FAILED; break;
				// FDB_INVOKER_CONNECTION_FAILED and FDB_INVOKER_INET_ERROR_CONNECT_FAILED further
				// down are distinct source codes and map to distinct results, so a caller testing
				// for a connection problem has to check both.
				case FdbReturnCode.FDB_INVOKER_CONNECTION_FAILED 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_CONNECTION_FAILED; break;
				// FDB_INVOKER_HTTP_ERROR likewise stays separate from
				// FDB_INVOKER_INET_ERROR_HTTP_QUERY_INFO_FAILED below, and each keeps its own
				// result and message.
				case FdbReturnCode.FDB_INVOKER_HTTP_ERROR 									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_HTTP_ERROR; break;
				case FdbReturnCode.FDB_INVOKER_DECODE_RESPONSE_FAILED 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_DECODE_RESPONSE_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_NO_STATUS 									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_NO_STATUS; break;
				case FdbReturnCode.FDB_INVOKER_INVALID_STATUS 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INVALID_STATUS; break;
				case FdbReturnCode.FDB_INVOKER_SERVER_ERROR 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_SERVER_ERROR; break;
				// Session and login problems appear under several names in this switch:
				// NOT_LOGGEDIN, LOGIN_FAILED and USER_IS_LOCKED here, and
				// FDB_SERVER_WRONG_USERNAME_OR_PASSWORD, FDB_SERVER_USER_LOCKED and
				// FDB_SERVER_SESSION_TIME_RUN_OUT in the server group. Each lands on its own
				// result, and none of them is folded into another.
				case FdbReturnCode.FDB_INVOKER_NOT_LOGGEDIN 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_NOT_LOGGEDIN; break;
				case FdbReturnCode.FDB_INVOKER_INVALID_SERVICE 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INVALID_SERVICE; break;
				case FdbReturnCode.FDB_INVOKER_HASH_ALLOCATION_FAILED 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_HASH_ALLOCATION_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_NO_SESSION_ID_RETURNED 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_NO_SESSION_ID_RETURNED; break;
				case FdbReturnCode.FDB_INVOKER_NO_SERVICES_RETURNED 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_NO_SERVICES_RETURNED; break;
				case FdbReturnCode.FDB_INVOKER_LOGIN_FAILED 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_LOGIN_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_USER_IS_LOCKED 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_USER_IS_LOCKED; break;
				// The INET_ERROR cases run from library loading through timeouts, connecting,
				// sending and reading. Each source name maps to the BSAPP_ name with the same
				// suffix, spelled exactly as the enum members are declared.
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_LOAD_LIBRARY_FAILED 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_LOAD_LIBRARY_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_GET_PROC_ADRESS_FAILED 			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_GET_PROC_ADRESS_FAILED; break;
				// INET initialization failing here differs from FDB_INIT_INVOKER_FAILED in the
				// next group, and each keeps its own result.
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_INITIALIZATION_FAILED 			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_INITIALIZATION_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_SET_CONNECT_TIMEOUT_FAILED 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_SET_CONNECT_TIMEOUT_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_SET_SEND_TIMEOUT_FAILED 			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_SET_SEND_TIMEOUT_FAILED; break; 
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_SET_RECEIVE_TIMEOUT_FAILED 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_SET_RECEIVE_TIMEOUT_FAILED; break;
				// An invalid URL has its own result, separate from the connect and request
				// failures that follow, so ErrorMessage can look up a message specific to it.
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_INVALID_URL 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_INVALID_URL; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_CONNECT_FAILED 					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_CONNECT_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_OPEN_REQUEST_FAILED 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_OPEN_REQUEST_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_SEND_REQUEST_FAILED 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_SEND_REQUEST_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_BUFFER_REALOC_FAILED 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_BUFFER_REALOC_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_INTERNET_READ_FAILED 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_INTERNET_READ_FAILED; break;
				case FdbReturnCode.FDB_INVOKER_INET_ERROR_HTTP_QUERY_INFO_FAILED			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVOKER_INET_ERROR_HTTP_QUERY_INFO_FAILED; break;
				// 247-262, fdbi initialization errors
				case FdbReturnCode.FDB_INIT_INVOKER_FAILED 									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INIT_INVOKER_FAILED; break;
				// Only FDB_STATUS_SUCCESS produces BSAPP_OK in this overload. These no-vendors,
				// no-users and similar codes therefore count as non-OK results for any caller that
				// compares the result with BSAPP_OK, even though they describe an empty set.
				case FdbReturnCode.FDB_NO_VENDORS 											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_VENDORS; break;
				case FdbReturnCode.FDB_NO_USERS 											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_USERS; break;
				case FdbReturnCode.FDB_NO_ROLES 											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_ROLES; break;
				case FdbReturnCode.FDB_NO_FEATURES 											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_FEATURES; break;
				case FdbReturnCode.FDB_NO_FEATURESETS 										: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_FEATURESETS; break;
				case FdbReturnCode.FDB_NO_ORDERS 											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_ORDERS; break;
				case FdbReturnCode.FDB_NO_MEMORIES											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_MEMORIES; break;
				case FdbReturnCode.FDB_NO_CUSTOMERS 										: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_CUSTOMERS; break;
				case FdbReturnCode.FDB_NO_DOMAIN_OBJECTS									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_DOMAIN_OBJECTS; break;
				// FDB_NO_DISTRIBUTION_POINTS follows the usual naming.
				// FDB_DISTRIBUTION_POINT_NOT_DEFINED near the end of the switch is a separate code
				// and maps to a result named with DC instead.
				case FdbReturnCode.FDB_NO_DISTRIBUTION_POINTS								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_DISTRIBUTION_POINTS; break;
				//270-326
				case FdbReturnCode.FDB_INVALID_INPUT 										: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_INVALID_INPUT; break;
				// FDB_FEATURESET_NOT_FREE and FDB_ORDER_NOT_FREE each keep their own result.
				// Neither is treated as one of the LOCKED_IN_EDIT cases, which have separate
				// labels further down.
				case FdbReturnCode.FDB_FEATURESET_NOT_FREE                                  : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURESET_NOT_FREE; break;
                case FdbReturnCode.FDB_ORDER_NOT_FREE                                       : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_NOT_FREE; break;
				// The ALLREADY_EXIST family covers vendor, role, customer, feature, feature set,
				// product, product feature, product feature set, order, memory and memory segment.
				// The server group later has its own LICENSE_ALREADY_EXISTS with a different
				// spelling, and it maps to a different result.
				case FdbReturnCode.FDB_VENDOR_ALLREADY_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_VENDOR_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_ROLE_ALLREADY_EXIST 									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ROLE_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_CUSTOMER_ALLREADY_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CUSTOMER_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_FEATURE_ALLREADY_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURE_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_FEATURESET_ALLREADY_EXIST 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURESET_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_ALLREADY_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_FEATURE_ALLREADY_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_FEATURE_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_FEATURESET_ALLREADY_EXIST 					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_FEATURESET_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_ORDER_ALLREADY_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_MEMORY_ALLREADY_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_MEMORY_ALLREADY_EXIST; break;
				case FdbReturnCode.FDB_MEMORY_SEGMENT_ALLREADY_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_MEMORY_SEGMENT_ALLREADY_EXIST; break;
				// The DOES_NOT_EXIST family runs from vendor to customer.
				// FDB_ORDER_PRODUCT_NOT_EXIST and FDB_KEY_DONT_EXIST use different wording but
				// follow the same one-to-one pairing.
				case FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_VENDOR_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_FEATURE_DOES_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURE_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_FEATURESET_DOES_NOT_EXIST 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURESET_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_FEATURE_LICENSE_DOES_NOT_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURE_LICENSE_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_FEATURE_FREE_PARM_DOES_NOT_EXIST 					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURE_FREE_PARM_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_DOES_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_FEATURE_DOES_NOT_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_FEATURE_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_ACTION_DOES_NOT_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_ACTION_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_SEQUENCE_DOES_NOT_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_SEQUENCE_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_FEATURESET_DOES_NOT_EXIST 					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_FEATURESET_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_PRODUCT_KEY_DOES_NOT_EXIST 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_KEY_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_ORDER_DOES_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_ORDER_PRODUCT_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_PRODUCT_NOT_EXIST; break;
				case FdbReturnCode.FDB_USER_DOES_NOT_EXIST 									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_USER_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_MEMORY_DOES_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_MEMORY_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_MEMORY_SEGMENTS_DOES_NOT_EXIST 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_MEMORY_SEGMENTS_DOES_NOT_EXIST; break;
				case FdbReturnCode.FDB_CUSTOMER_DOES_NOT_EXIST 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CUSTOMER_DOES_NOT_EXIST; break;
				// Three codes describe an absent key: FDB_KEY_DONT_EXIST here, and
				// FDB_SERVER_KEY_DOESNT_EXIST and FDB_SERVER_KEY_NOT_FOUND in the server group.
				// Each maps to a different result, so a caller checking for an absent key must
				// test all three results.
				case FdbReturnCode.FDB_KEY_DONT_EXIST		 								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_KEY_DONT_EXIST; break;
                // LOCKED_IN_EDIT and NOT_IN_EDIT_MODE each cover the same five record kinds:
                // product, order, user, customer and memory. They describe opposite states and map
                // to separate results, so moving a case into the other block would report the
                // reverse condition.
                case FdbReturnCode.FDB_PRODUCT_LOCKED_IN_EDIT		                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_LOCKED_IN_EDIT; break;
                case FdbReturnCode.FDB_ORDER_LOCKED_IN_EDIT		                            : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_LOCKED_IN_EDIT; break;
                case FdbReturnCode.FDB_USER_LOCKED_IN_EDIT		                            : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_USER_LOCKED_IN_EDIT; break;
                case FdbReturnCode.FDB_CUSTOMER_LOCKED_IN_EDIT		                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CUSTOMER_LOCKED_IN_EDIT; break;
                case FdbReturnCode.FDB_MEMORY_LOCKED_IN_EDIT		                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_MEMORY_LOCKED_IN_EDIT; break;
                case FdbReturnCode.FDB_PRODUCT_NOT_IN_EDIT_MODE	                            : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_NOT_IN_EDIT_MODE; break;
                case FdbReturnCode.FDB_ORDER_NOT_IN_EDIT_MODE		                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_NOT_IN_EDIT_MODE; break;
                case FdbReturnCode.FDB_MEMORY_NOT_IN_EDIT_MODE	                            : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_MEMORY_NOT_IN_EDIT_MODE; break;
                case FdbReturnCode.FDB_USER_NOT_IN_EDIT_MODE		                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_USER_NOT_IN_EDIT_MODE; break;
                case FdbReturnCode.FDB_CUSTOMER_NOT_IN_EDIT_MODE	                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CUSTOMER_NOT_IN_EDIT_MODE; break;
                case FdbReturnCode.FDB_FEATURE_IDENTIFIER_NOT_AVAILABLE	                    : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURE_IDENTIFIER_NOT_AVAILABLE; break;
                case FdbReturnCode.FDB_PRODUCT_SCOPE_NOT_AVAILABLE	                        : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_SCOPE_NOT_AVAILABLE; break;
				// The NAME_IS_NOT_UNIQUE cases cover vendor, feature, feature set, product, user
				// and customer. The server group has its own
				// FDB_SERVER_FEATURE_NAME_IS_NOT_UNIQUE, which maps to a different result from
				// FDB_FEATURE_NAME_IS_NOT_UNIQUE here.
				case FdbReturnCode.FDB_VENDOR_NAME_IS_NOT_UNIQUE							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_VENDOR_NAME_IS_NOT_UNIQUE; break;
                case FdbReturnCode.FDB_FEATURE_NAME_IS_NOT_UNIQUE							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURE_NAME_IS_NOT_UNIQUE; break;
                case FdbReturnCode.FDB_FEATURESET_NAME_IS_NOT_UNIQUE						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_FEATURESET_NAME_IS_NOT_UNIQUE; break;
                case FdbReturnCode.FDB_PRODUCT_NAME_IS_NOT_UNIQUE							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_PRODUCT_NAME_IS_NOT_UNIQUE; break;
                // FDB_CANNOT_SAVE_FILE_INVALID_LOCATION sits among the uniqueness cases but is
                // unrelated to them. The branding overload has a similarly named code that maps to
                // its own BSAPP_RUS_BRANDING result, not to this one.
                case FdbReturnCode.FDB_CANNOT_SAVE_FILE_INVALID_LOCATION		            : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CANNOT_SAVE_FILE_INVALID_LOCATION; break;
                case FdbReturnCode.FDB_USER_NAME_IS_NOT_UNIQUE                              : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_USER_NAME_IS_NOT_UNIQUE; break;
                case FdbReturnCode.FDB_CUSTOMER_NAME_IS_NOT_UNIQUE                          : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CUSTOMER_NAME_IS_NOT_UNIQUE; break;
                // An order without keys also has several codes: FDB_NO_KEYS_IN_ORDER here, and
                // FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_KEYS and FDB_SERVER_ORDER_WITH_NO_KEYS in
                // the server group, each with its own result.
                case FdbReturnCode.FDB_ORDER_NOT_COMPATIBLE_WITH_KEY                         : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ORDER_NOT_COMPATIBLE_WITH_KEY; break;
                case FdbReturnCode.FDB_NO_KEYS_IN_ORDER                                      : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_KEYS_IN_ORDER; break;
				//331-332, fdb general errors
				case FdbReturnCode.FDB_GENERAL_ERROR 										: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_GENERAL_ERROR; break;
				// FDB_UNSPECIFIED becomes a real result, BSAPP_FDB_UNSPECIFIED, not the
				// translation-failed default. ErrorMessage therefore gives it text, and it is one
				// of the three results to which ErrorMessage appends the extended database error
				// code.
				case FdbReturnCode.FDB_UNSPECIFIED 											: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_UNSPECIFIED; break;
				
				//34-38, server-side errors
				case FdbReturnCode.FDB_SERVER_GENERAL_SYSTEM_FAILURE 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_GENERAL_SYSTEM_FAILURE; break;
				// The server-state codes are mapped one to one like the rest: general failure, no
				// connection, startup mode, critical fault and corrupted installation. No case
				// here treats any of them differently from the others.
				case FdbReturnCode.FDB_SERVER_NO_CONNECTION_TO_SERVER 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_CONNECTION_TO_SERVER; break;
				case FdbReturnCode.FDB_SERVER_STARTUP_MODE 									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_STARTUP_MODE; break;
				case FdbReturnCode.FDB_SERVER_CRITICAL_FAULT_RESTART_SERVER 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CRITICAL_FAULT_RESTART_SERVER; break;
				case FdbReturnCode.FDB_SERVER_INSTALLATION_CORRUPTED						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INSTALLATION_CORRUPTED; break;
				//FDB,FO, ROLES, VENDOR, ORDER APIs
				case FdbReturnCode.FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_UPDATE 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_UPDATE; break;
				// The EMBEDDED cases come in update and delete pairs: features in products,
				// features in feature sets, and products in orders. The update and delete codes of
				// each pair map to separate results.
				case FdbReturnCode.FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_UPDATE 			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_UPDATE; break;
				case FdbReturnCode.FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_DELETE 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_PRODUCT_CANT_DELETE; break;
				case FdbReturnCode.FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_DELETE 			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_EMBEDDED_IN_FS_CANT_DELETE; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_OBSOLETE_FEATURE_TO_PRODUCT 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_OBSOLETE_FEATURE_TO_PRODUCT; break;
				case FdbReturnCode.FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_UPDATE 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_UPDATE; break;
				case FdbReturnCode.FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_DELETE 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCT_EMBEDDED_IN_ORDER_CANT_DELETE; break;
				// A distributed order has separate results for a blocked update and a blocked
				// delete, matching the embedded cases above.
				case FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_UPDATE; break;
				case FdbReturnCode.FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_DELETE 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_ALLREADY_DISTRIBUTED_CANT_DELETE; break;
				case FdbReturnCode.FDB_SERVER_CUSTOMER_ALLREADY_HAVE_ORDERS 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CUSTOMER_ALLREADY_HAVE_ORDERS; break;
				
				// Parameter errors appear twice in this switch: these earlier server codes, and a
				// later validation group starting at FDB_SERVER_IDL_FILE_NOT_FOUND. Pairs that
				// read alike, such as PARAMETER_DONT_EXIST and PARAMETER_DONT_EXIST_IN_DB, or
				// PARAMETER_IS_NOT_UNIQUE and PARAMETER_NOT_UNIQUE, are different members and map
				// to different results.
				case FdbReturnCode.FDB_SERVER_PARAMETER_DONT_MATCH_ITS_TYPE_NOT_SUPPLIED 	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_DONT_MATCH_ITS_TYPE_NOT_SUPPLIED; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_DONT_EXIST 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_IS_NOT_UNIQUE 						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_IS_NOT_UNIQUE; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_HANDLE_DATE_LOCALTIME					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_HANDLE_DATE_LOCALTIME; break;
				
				// Scope uniqueness at the server is separate from the product-scope codes
				// elsewhere. FDB_PRODUCT_SCOPE_NOT_AVAILABLE, FDB_SERVER_PRODUCT_SCOPE_IN_USE and
				// FDB_SERVER_INVALID_PRODUCT_SCOPE_ID each have their own result.
				case FdbReturnCode.FDB_SERVER_SCOPE_IS_NOT_UNIQUE 							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_SCOPE_IS_NOT_UNIQUE; break;
				case FdbReturnCode.FDB_SERVER_MEMORY_SEGMENT_RELATED_TO_INVALID_MEMORY 		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MEMORY_SEGMENT_RELATED_TO_INVALID_MEMORY; break;
				case FdbReturnCode.FDB_SERVER_CLIENT_CAN_NOT_BE_DELETED_ALLREADY_HAS_KEYS 	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CLIENT_CAN_NOT_BE_DELETED_ALLREADY_HAS_KEYS; break;
				case FdbReturnCode.FDB_SERVER_DISTRIBUTIONPOINT_CAN_NOT_BE_DELETED_ALLREADY_HAS_ORDERES : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DISTRIBUTIONPOINT_CAN_NOT_BE_DELETED_ALLREADY_HAS_ORDERES; break;
				case FdbReturnCode.FDB_SERVER_FEATURE_NOT_EMBEDDED_IN_PRODUCT 				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_NOT_EMBEDDED_IN_PRODUCT; break;
				case FdbReturnCode.FDB_SERVER_FEATURE_NAME_IS_NOT_UNIQUE					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_NAME_IS_NOT_UNIQUE; break;
				case FdbReturnCode.FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FEATURE_IDENTIFIER_IS_NOT_UNIQUE; break;
				// Tampering detected in the database is translated like any other code. Neither
				// this method nor ErrorMessage handles it specially, so its message is whatever
				// the strings manager holds for the result.
				case FdbReturnCode.FDB_SERVER_TAMPERING_DETECTED_IN_DB						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_TAMPERING_DETECTED_IN_DB; break;
				case FdbReturnCode.FDB_SERVER_PRODUCT_NOT_EMBEDDED_IN_ORDER					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCT_NOT_EMBEDDED_IN_ORDER; break;
				case FdbReturnCode.FDB_SERVER_USED_PRODUCT_CANNOT_CHANGE_PRODUCT_SCOPE		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_USED_PRODUCT_CANNOT_CHANGE_PRODUCT_SCOPE; break;
				case FdbReturnCode.FDB_SERVER_ORDER_NOT_DISTRIBUTED							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_NOT_DISTRIBUTED; break;
				// The finalize cases distinguish why finalizing an order failed: a required
				// parameter, a memory segment out of bounds, no keys, every feature excluded, no
				// products, a collision, or an order already finalized. Each reason keeps its own
				// result, so each can carry its own message.
				case FdbReturnCode.FDB_SERVER_ORDER_CANNOT_BE_FINALIZED_PARAMETER_MISSING	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_CANNOT_BE_FINALIZED_PARAMETER_MISSING; break;
				case FdbReturnCode.FDB_SERVER_ORDER_MEMORY_SEGMENT_EXCEEDED_BOUNDARIES		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_MEMORY_SEGMENT_EXCEEDED_BOUNDARIES; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_KEYS				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_KEYS; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ALL_FEATURES_ARE_EXCLUDED  : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ALL_FEATURES_ARE_EXCLUDED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_PRODUCTS			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_NO_PRODUCTS; break;
				case FdbReturnCode.FDB_SERVER_CAN_NOT_UNFINALIZE_ORDER						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CAN_NOT_UNFINALIZE_ORDER; break;
				// Producing or getting keys for orders that are not finalized or not burned
				// appears under several names, here and later:
				// CANT_CREATE_PRODUCT_KEYS_ORDER_NOT_FINALIZED,
				// CAN_NOT_PRODUCE_NON_FINALIZED_ORDER, CANNOT_GET_KEYS_ORDER_NOT_FAINALIZED and
				// CANNOT_GET_KEYS_ORDER_NOT_BURN. They are distinct members with distinct results.
				case FdbReturnCode.FDB_SERVER_CANT_CREATE_PRODUCT_KEYS_ORDER_NOT_FINALIZED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANT_CREATE_PRODUCT_KEYS_ORDER_NOT_FINALIZED; break;
				case FdbReturnCode.FDB_SERVER_PRODUCTKEYS_IS_EQUAL_TO_KEYCOUNT_CANNOT_INSERT_PRODUCTKEYS : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCTKEYS_IS_EQUAL_TO_KEYCOUNT_CANNOT_INSERT_PRODUCTKEYS; break;
				case FdbReturnCode.FDB_SERVER_CANT_FORCE_COMPLETE_ORDER_NOTDISTRIBUTED		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANT_FORCE_COMPLETE_ORDER_NOTDISTRIBUTED; break;
				case FdbReturnCode.FDB_SERVER_FILE_SIZE_DIFFERENT_THEN_SUPPLIED_DATA_LENGTH : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FILE_SIZE_DIFFERENT_THEN_SUPPLIED_DATA_LENGTH; break;
				case FdbReturnCode.FDB_SERVER_ORDER_IS_NOT_INITIAL							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_IS_NOT_INITIAL; break;
				case FdbReturnCode.FDB_SERVER_CAN_NOT_GET_PRODUCTKEYS_FOR_DISTRIBUTIONPOINT : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CAN_NOT_GET_PRODUCTKEYS_FOR_DISTRIBUTIONPOINT; break;
				case FdbReturnCode.FDB_SERVER_CAN_NOT_PRODUCE_NON_FINALIZED_ORDER			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CAN_NOT_PRODUCE_NON_FINALIZED_ORDER; break;			
				// The C2V and V2C codes in this switch are spread over several groups rather than
				// kept together. Search the whole switch for C2V or V2C to find the related cases
				// before adding one.
				case FdbReturnCode.FDB_SERVER_CANNOT_CHECKIN_C2V							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_CHECKIN_C2V; break;
				case FdbReturnCode.FDB_SERVER_PRODUCT_ALREADY_ACTIVATED_WITH_ANOTHER_KEY	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCT_ALREADY_ACTIVATED_WITH_ANOTHER_KEY; break;
				case FdbReturnCode.FDB_SERVER_ORDER_ALREADY_BURNED_ON_THIS_KEY				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_ALREADY_BURNED_ON_THIS_KEY; break;
				case FdbReturnCode.FDB_SERVER_MORE_UP_TO_DATE_VENDORFILE_EXISTS				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MORE_UP_TO_DATE_VENDORFILE_EXISTS; break;
				case FdbReturnCode.FDB_SERVER_VENDOR_IDENTIFIER_IN_C2V_AND_KEY_MISTMACH		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_VENDOR_IDENTIFIER_IN_C2V_AND_KEY_MISTMACH; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_COLLISION_ENCOUNTERED: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_COLLISION_ENCOUNTERED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_FINALIZE_ORDER_ALLREADY_FINALIZED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_FINALIZE_ORDER_ALLREADY_FINALIZED; break;
				case FdbReturnCode.FDB_SERVER_WRONG_KEY_STATUS								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_WRONG_KEY_STATUS; break;
				case FdbReturnCode.FDB_SERVER_KEY_ACTIVATED_CANNOT_REMOVE_FROM_ORDER			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_ACTIVATED_CANNOT_REMOVE_FROM_ORDER; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_FORCE_COMPLETE_ORDER_NOT_FINALIZED_NOR_SUPPLIED : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_FORCE_COMPLETE_ORDER_NOT_FINALIZED_NOR_SUPPLIED; break;
				case FdbReturnCode.FDB_SERVER_KEY_IS_ALLREADY_ASSOCIATED_WITH_ORDER			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_IS_ALLREADY_ASSOCIATED_WITH_ORDER; break;
				case FdbReturnCode.FDB_SERVER_KEY_NOT_AUTHORIZED_FOR_THIS_ORDER				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_NOT_AUTHORIZED_FOR_THIS_ORDER; break;
				// The lock-type collision on finalize is distinct from
				// FDB_SERVER_COULD_NOT_FINALIZE_ORDER_COLLISION_ENCOUNTERED above. Both describe
				// collisions, but they yield different results.
				case FdbReturnCode.FDB_SERVER_FINALIZE_ORDER_FAILED_COLLISION_BETWEEN_ORDER_AND_PRODUCTS_LOCK_TYPES : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FINALIZE_ORDER_FAILED_COLLISION_BETWEEN_ORDER_AND_PRODUCTS_LOCK_TYPES; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_USE_C2V_NOT_UP_TO_DATE				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_USE_C2V_NOT_UP_TO_DATE; break;
				case FdbReturnCode.FDB_SERVER_INCONSISTENT_COUNTERS							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INCONSISTENT_COUNTERS; break;
				case FdbReturnCode.FDB_SERVER_FAIL_CREATE_V2C_NO_ORDER_AVAILABLE_FOR_KEY	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAIL_CREATE_V2C_NO_ORDER_AVAILABLE_FOR_KEY; break;
				case FdbReturnCode.FDB_SERVER_FAILED_EXTRACT_C2V_UNKNOWN_KEY				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_EXTRACT_C2V_UNKNOWN_KEY; break;
				case FdbReturnCode.FDB_SERVER_PRODUCTKEY_LOCKED_OR_NO_EXIST					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCTKEY_LOCKED_OR_NO_EXIST; break;
				case FdbReturnCode.FDB_SERVER_ORDER_AT_INITIAL_STATE						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_AT_INITIAL_STATE; break;
				case FdbReturnCode.FDB_SERVER_CANT_CREATE_FACTORY_OBJECT					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANT_CREATE_FACTORY_OBJECT; break;
				case FdbReturnCode.FDB_SERVER_FILE_OUT_OF_RANGE								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FILE_OUT_OF_RANGE; break;
				// An expired activation for a product key maps here.
				// FDB_SERVER_LICENSE_IS_EXPIRED, the last case of the switch, maps to a different
				// result.
				case FdbReturnCode.FDB_SERVER_ACTIVATION_EXPIRED_FOR_PRODUCT_KEY			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ACTIVATION_EXPIRED_FOR_PRODUCT_KEY; break;
				
                case FdbReturnCode.FDB_SERVER_PRODUCT_SCOPE_IN_USE        				    : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PRODUCT_SCOPE_IN_USE; break;
				case FdbReturnCode.FDB_SERVER_INCOMPATIBLE_VERSION							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INCOMPATIBLE_VERSION; break;
				// Each of the three HL and SL mismatch codes names the direction of the mismatch,
				// and each maps to the result with the same wording.
				case FdbReturnCode.FDB_SERVER_FAILED_ACTIVATING_HL_KEY_PRODUCT_WITH_SL_KEY_ONLY_PRODUCT: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_ACTIVATING_HL_KEY_PRODUCT_WITH_SL_KEY_ONLY_PRODUCT; break;
				case FdbReturnCode.FDB_SERVER_FAILED_ACTIVATING_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_ACTIVATING_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT; break;
				case FdbReturnCode.FDB_SERVER_FAILED_PRODUCE_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_PRODUCE_SL_KEY_PRODUCT_WITH_HL_KEY_ONLY_PRODUCT; break;
				case FdbReturnCode.FDB_SERVER_UNACKNOWLEDGED_ORDERS_EXIST_AND_MUST_BE_BURNED_FIRST : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_UNACKNOWLEDGED_ORDERS_EXIST_AND_MUST_BE_BURNED_FIRST; break;
				case FdbReturnCode.FDB_SERVER_WRONG_DATA_FORMAT								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_WRONG_DATA_FORMAT; break;
				case FdbReturnCode.FDB_SERVER_FAILED_LOCATING_CONTAINER_IDENTIFIER_IN_C2V	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_LOCATING_CONTAINER_IDENTIFIER_IN_C2V; break;
				case FdbReturnCode.FDB_SERVER_KEY_DOESNT_EXIST								: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_DOESNT_EXIST; break;
				case FdbReturnCode.FDB_SERVER_KEY_NOT_CLONE_DETECTED						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_NOT_CLONE_DETECTED; break;
				// FDB_HASP_IS_A_PROTECTED_USER_IT_CANNOT_BE_UPDATED and FDB_HASP_USER_NOT_FOUND
				// are FdbReturnCode members despite the HASP in their names. They come out as
				// BSAPP_FDB_HASP results, not as the BSAPP_HASP results of the HaspError overload.
				case FdbReturnCode.FDB_HASP_IS_A_PROTECTED_USER_IT_CANNOT_BE_UPDATED		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_HASP_IS_A_PROTECTED_USER_IT_CANNOT_BE_UPDATED; break;
				case FdbReturnCode.FDB_HASP_USER_NOT_FOUND									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_HASP_USER_NOT_FOUND; break;
				case FdbReturnCode.FDB_SERVER_FAILED_LOCATING_VENDOR_IDENTIFIER_IN_C2V			: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_LOCATING_VENDOR_IDENTIFIER_IN_C2V; break;
				case FdbReturnCode.FDB_SERVER_NO_INPUT_PARAMETERS_WAS_SUPPLIED				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_INPUT_PARAMETERS_WAS_SUPPLIED; break;
				case FdbReturnCode.FDB_SERVER_WRONG_INPUT_PARAMETER							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_WRONG_INPUT_PARAMETER; break;
				case FdbReturnCode.FDB_SERVER_ACTION_ON_DISABLED_C2V						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ACTION_ON_DISABLED_C2V; break;
				case FdbReturnCode.FDB_SERVER_UNLOCKED_SL_CONTAINER_CANNOT_BE_INTRODUCED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_UNLOCKED_SL_CONTAINER_CANNOT_BE_INTRODUCED; break;
				// Credential and privilege failures from the server each stay separate: wrong
				// credentials, insufficient privileges, an expired session, a failed authorization
				// file and a locked user.
				case FdbReturnCode.FDB_SERVER_WRONG_USERNAME_OR_PASSWORD					: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_WRONG_USERNAME_OR_PASSWORD; break;
				case FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES						: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INSUFFICIENT_PRIVILEGES; break;
				case FdbReturnCode.FDB_SERVER_SESSION_TIME_RUN_OUT							: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_SESSION_TIME_RUN_OUT; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_LOAD_AUTHORIZATION_FILE				: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_LOAD_AUTHORIZATION_FILE; break;
				case FdbReturnCode.FDB_SERVER_USER_LOCKED									: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_USER_LOCKED; break;
				
				// The following cases name failures while turning a license parameter data set
				// into XML, each mapped to its own result.
				case FdbReturnCode.FDB_SERVER_UNKNOWN_KEY_IN_LICENSE_PARAMETER_DATA_SET		: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_UNKNOWN_KEY_IN_LICENSE_PARAMETER_DATA_SET; break;
				case FdbReturnCode.FDB_SERVER_UNDEFINED_VALUE_IN_LICENSE_PARAMETER_DATA_SET : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_UNDEFINED_VALUE_IN_LICENSE_PARAMETER_DATA_SET; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_EXPORT_DEFINED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_EXPORT_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_COUNT_DEFINED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_COUNT_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_SEATS_IN_CONCURRENCY_DEFINED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_SEATS_IN_CONCURRENCY_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_CONCURRENCY_ACTION_DEFINED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_CONCURRENCY_ACTION_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_ACTION_DEFINED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_ACTION_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_LICENSE_TYPE_DEFINED	: outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_LICENSE_XML_NO_LICENSE_TYPE_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_CONCURRENCY_ACTION_NODE_FOUND : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_CONCURRENCY_ACTION_NODE_FOUND; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_ACTION_NODE_FOUND	 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_ACTION_NODE_FOUND; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_TYPE_NODE_FOUND		 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_XML_INCOMPLETE_NO_LICENSE_TYPE_NODE_FOUND; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_XML_DOCUMENT_OBJECT					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_XML_DOCUMENT_OBJECT; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_DATASET_OF_LICENSE_PARAMETERS		 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_DATASET_OF_LICENSE_PARAMETERS; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_DATASET_PARAMETER_NOT_DEFINED					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_DATASET_PARAMETER_NOT_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_GET_XML_ROOT_ELEMENT						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_GET_XML_ROOT_ELEMENT; break;
				case FdbReturnCode.FDB_SERVER_COULD_NOT_CREATE_DOM_PARSER							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COULD_NOT_CREATE_DOM_PARSER; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_XML_ELEMENT							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_XML_ELEMENT; break;
				
				// Container, V2C and parameter failures follow.
				// FDB_SERVER_C2V_PARAMETER_IS_MISSING and the vendor ID, key type, counter and key
				// colour parameter codes are separate results rather than one generic parameter
				// error.
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_V2C_FROM_CONTAINER					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C_FROM_CONTAINER; break;
				case FdbReturnCode.FDB_SERVER_VENDOR_ID_PARAMETER_IS_MISSING						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_VENDOR_ID_PARAMETER_IS_MISSING; break;
				case FdbReturnCode.FDB_SERVER_KEYTYPE_PARAMETER_IS_MISSING							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEYTYPE_PARAMETER_IS_MISSING; break;
				case FdbReturnCode.FDB_SERVER_COUNTER_PARAMETER_IS_MISSING							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_COUNTER_PARAMETER_IS_MISSING; break;
				case FdbReturnCode.FDB_SERVER_HASP_SL_KEYCOLOR_OR_ID_PARAMETER_MISSING				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_HASP_SL_KEYCOLOR_OR_ID_PARAMETER_MISSING; break;
				case FdbReturnCode.FDB_SERVER_FAILED_PARSING_LICENSE_DATASET_TO_LICENSE_XML			 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_PARSING_LICENSE_DATASET_TO_LICENSE_XML; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_OBJECT						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_OBJECT; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_CONTAINER					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_CONTAINER; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_MEMORY_XML							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_MEMORY_XML; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_ADD_MEMORY_LICENSE_TO_CONTAINER				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_ADD_MEMORY_LICENSE_TO_CONTAINER; break;
				case FdbReturnCode.FDB_SERVER_C2V_PARAMETER_IS_MISSING				 				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_C2V_PARAMETER_IS_MISSING; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_FACTORY						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_FACTORY; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_CONTAINER_INVALID								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_CONTAINER_INVALID; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_PROPERTY_OBJECT						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_PROPERTY_OBJECT; break;
				// The three counter codes differ only in which counter parameter is absent, and
				// each keeps its own result.
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_CLASSIC_PARAMETER_MISSING : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_CLASSIC_PARAMETER_MISSING; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_VENDOR_PARAMETER_MISSING	 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_VENDOR_PARAMETER_MISSING; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_ALADDIN_PARAMETER_MISSING	 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COUNTER_ALADDIN_PARAMETER_MISSING; break;
				case FdbReturnCode.FDB_SERVER_INVALID_LICENSE										 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INVALID_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_INVALID_MEMORY_LICENSE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INVALID_MEMORY_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_INCONSISTENT_FEATURE_HISTORY							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INCONSISTENT_FEATURE_HISTORY; break;

				// The stream cases distinguish creating a license stream, opening a reader,
				// reading a C2V into a stream and opening a writer, each with its own result.
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_CONTAINER					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_CONTAINER; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_STREAM						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_STREAM; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_OPEN_READER_STREAM							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_OPEN_READER_STREAM; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_READ_C2V_INTO_STREAM						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_READ_C2V_INTO_STREAM; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_OPEN_WRITER_STREAM							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_OPEN_WRITER_STREAM; break;

				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_MEMORY_LICENSE						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_MEMORY_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_REMOVE_LICENSE						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_REMOVE_LICENSE; break;				
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CALCULATE_CURRENT_LICENSE					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CALCULATE_CURRENT_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_CURRENT_LICENSE_NOT_FOUND 							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CURRENT_LICENSE_NOT_FOUND; break;
				case FdbReturnCode.FDB_SERVER_NON_SET_LICENSE_ON_CLEAN_KEY							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NON_SET_LICENSE_ON_CLEAN_KEY; break;
				// Vendor ID extraction has two codes with two results,
				// FAILED_TO_EXTRACT_VENDOR_ID_FROM_C2V and FAILED_TO_EXTRACT_VENDORID, while HASP
				// ID extraction has one.
				case FdbReturnCode.FDB_SERVER_FAILED_TO_EXTRACT_VENDOR_ID_FROM_C2V					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_VENDOR_ID_FROM_C2V; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_EXTRACT_VENDORID							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_VENDORID; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_EXTRACT_HASPID								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_HASPID; break;
				case FdbReturnCode.FDB_SERVER_FAILED_APPLY_ADD_LICENSE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_APPLY_ADD_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_INVALID_KEY_MODEL_FOUND								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INVALID_KEY_MODEL_FOUND; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_TERMINATE_HL_KEY								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_TERMINATE_HL_KEY; break; 
				case FdbReturnCode.FDB_SERVER_UNKNOWN_CONCURRENCY_TYPE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_UNKNOWN_CONCURRENCY_TYPE; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_DATASET								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_DATASET; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_EXTRACT_LICENSE_TYPE_FROM_DATASET			 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_EXTRACT_LICENSE_TYPE_FROM_DATASET; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_XML							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_XML; break;
				
				case FdbReturnCode.FDB_SERVER_INVALID_LICENSE_PROPERTY								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INVALID_LICENSE_PROPERTY; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_REMOVE_LICENSE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_REMOVE_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_NOT_FOUND										 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_NOT_FOUND; break;
				case FdbReturnCode.FDB_SERVER_DIFFERENT_LICENSE_TYPE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DIFFERENT_LICENSE_TYPE; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_ALREADY_EXISTS								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_ALREADY_EXISTS; break;
				// The consolidator group keeps its general error apart from its two specific ones.
				// A caller testing only the general result would miss the others.
				case FdbReturnCode.FDB_SERVER_GENERAL_CONSOLIDATOR_ERROR							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_GENERAL_CONSOLIDATOR_ERROR; break;
				case FdbReturnCode.FDB_SERVER_CONSOLIDATOR_FAILED_TO_ADD_ZERO_VALUE					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CONSOLIDATOR_FAILED_TO_ADD_ZERO_VALUE; break;
				case FdbReturnCode.FDB_SERVER_CONSOLIDATOR_INVALID_LICENSE_PARAMETER				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CONSOLIDATOR_INVALID_LICENSE_PARAMETER; break;
				
				// The validation group begins here. FDB_SERVER_PARAMETER_REQUIRED and
				// FDB_SERVER_PARAMETER_CANT_BE_EMPTY are distinct codes with distinct results, as
				// are the length, mask and validity failures.
				case FdbReturnCode.FDB_SERVER_IDL_FILE_NOT_FOUND									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_IDL_FILE_NOT_FOUND; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_REQUIRED									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_REQUIRED; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_LENGTH_EXCEEDED								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_LENGTH_EXCEEDED; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_DIDNT_MATCH_MASK_OR_VALIDATION_SUBROUTINE	 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_DIDNT_MATCH_MASK_OR_VALIDATION_SUBROUTINE; break;
				case FdbReturnCode.FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_SPECIFIED_PARAMETER_ISNT_VALID; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_CANT_BE_EMPTY								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_CANT_BE_EMPTY; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_DONT_EXIST_IN_DB; break;
				case FdbReturnCode.FDB_SERVER_PARAMETER_NOT_UNIQUE									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_PARAMETER_NOT_UNIQUE; break;
				case FdbReturnCode.FDB_SERVER_NO_DATA_FOUND											 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_DATA_FOUND; break;
				// The master-key codes are spread through the rest of the server cases: failed
				// connections here, and later update failures, an empty battery, an inaccessible
				// or disconnected master, and remote C2V and V2C failures. Each maps to its own
				// result.
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CONNECT_ALADDIN_MASTER						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CONNECT_ALADDIN_MASTER; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CONNECT_MASTERS_FEATURE						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CONNECT_MASTERS_FEATURE; break;
				case FdbReturnCode.FDB_SERVER_LICENSE_MANAGER_NOT_RUNNING							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_MANAGER_NOT_RUNNING; break;
				case FdbReturnCode.FDB_SERVER_NO_KEYS_MATCHING_LICENSE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_KEYS_MATCHING_LICENSE; break;
				case FdbReturnCode.FDB_SERVER_KEYS_NOT_MATCHING_ORDER								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEYS_NOT_MATCHING_ORDER; break;
				case FdbReturnCode.FDB_SERVER_ORDER_WITH_NO_KEYS									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ORDER_WITH_NO_KEYS; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_COLLECTION_OBJ				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_ADD_LICENSE_TO_COLLECTION_OBJ; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_ADD_MEMORY_TO_COLLECTION_OBJ				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_ADD_MEMORY_TO_COLLECTION_OBJ; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_LICENSE_COLLECTION					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_LICENSE_COLLECTION; break;
				case FdbReturnCode.FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_VENDOR_MISSMATCH_IN_ORDER_AND_C2V; break;
				case FdbReturnCode.FDB_SERVER_KEY_AND_ORDER_MISMATCH								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_AND_ORDER_MISMATCH; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_CREATE_EXE_FROM_V2C							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_CREATE_EXE_FROM_V2C; break;
				// FDB_CANNOT_WRITE_FILE and FDB_IO_EXCEPTION have no SERVER part in their names,
				// but they follow the same FDB_X to BSAPP_FDB_X pairing as the server cases around
				// them.
				case FdbReturnCode.FDB_CANNOT_WRITE_FILE											 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_CANNOT_WRITE_FILE; break;
				case FdbReturnCode.FDB_IO_EXCEPTION													 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_IO_EXCEPTION; break;
				
				case FdbReturnCode.FDB_SERVER_FORMAT_UPDATE_NOT_BURNED								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FORMAT_UPDATE_NOT_BURNED; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_CREATE_V2C									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_CREATE_V2C; break;
				case FdbReturnCode.FDB_SERVER_CREATE_V2C_DIFFERENT_THEN_EXPECTED 					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CREATE_V2C_DIFFERENT_THEN_EXPECTED; break;
				case FdbReturnCode.FDB_SERVER_MASTER_UPDATE_FAILED									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MASTER_UPDATE_FAILED; break;
				case FdbReturnCode.FDB_SERVER_MASTER_BATTERY_EMPTY									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MASTER_BATTERY_EMPTY; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_BURN						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_BURN; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_FAINALIZED					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_GET_KEYS_ORDER_NOT_FAINALIZED; break;
				case FdbReturnCode.FDB_SERVER_FAILED_TO_GET_VENDOR_DETAILS							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FAILED_TO_GET_VENDOR_DETAILS; break;
				// FDB_NO_MASTERS reads like the FDB_NO_ codes near the start of the switch but is
				// listed here. The position of a case has no effect on matching.
				case FdbReturnCode.FDB_NO_MASTERS													 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_NO_MASTERS; break;
				case FdbReturnCode.FDB_SERVER_INVALID_PRODUCT_SCOPE_ID								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INVALID_PRODUCT_SCOPE_ID; break;
				case FdbReturnCode.FDB_SERVER_KEY_NOT_AVAILABLE										 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_NOT_AVAILABLE; break;
				case FdbReturnCode.FDB_SERVER_NO_FEATURE_MATCHING_SCOPE								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_FEATURE_MATCHING_SCOPE; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_GET_C2V_REMOTE_MASTER							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_GET_C2V_REMOTE_MASTER; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_APPLY_V2C_REMOTE_MASTER						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_APPLY_V2C_REMOTE_MASTER; break;
				case FdbReturnCode.FDB_SERVER_KEY_NOT_FOUND											 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_NOT_FOUND; break;
				// Update installation has separate outcomes: an invalid update, one already
				// installed, and one that needs another installed first.
				// FDB_SERVER_MASTER_UPDATE_ALREADY_INSTALLED below is yet another, distinct
				// result.
				case FdbReturnCode.FDB_SERVER_INVALID_UPDATE										 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_INVALID_UPDATE; break;
				case FdbReturnCode.FDB_SERVER_UPDATE_ALREADY_INSTALLED								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_UPDATE_ALREADY_INSTALLED; break;
				case FdbReturnCode.FDB_SERVER_ANOTHER_UPDATE_MUST_BE_INSTALLED_FIRST				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_ANOTHER_UPDATE_MUST_BE_INSTALLED_FIRST; break;
				// A seat pool that is too small and seat charging that is not enabled are separate
				// results.
				case FdbReturnCode.FDB_SERVER_SEATS_POOL_TO_SMALL									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_SEATS_POOL_TO_SMALL; break;
				case FdbReturnCode.FDB_SERVER_MASTER_NOT_ACCESSIBLE									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MASTER_NOT_ACCESSIBLE; break;
				case FdbReturnCode.FDB_SERVER_SEATS_CHARGE_NOT_ENABLED								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_SEATS_CHARGE_NOT_ENABLED; break;
				case FdbReturnCode.FDB_SERVER_CUSTOMER_IS_NOT_ADDED									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CUSTOMER_IS_NOT_ADDED; break;
				case FdbReturnCode.FDB_SERVER_FILE_ID_NOT_RECOGNIZED								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_FILE_ID_NOT_RECOGNIZED; break;
				case FdbReturnCode.FDB_SERVER_MASTER_UPDATE_ALREADY_INSTALLED						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MASTER_UPDATE_ALREADY_INSTALLED; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_APPLY_A_NON_MASTER_V2C							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_APPLY_A_NON_MASTER_V2C; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_REGENERATE_REMOVED_PENDING						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_REGENERATE_REMOVED_PENDING; break;
				case FdbReturnCode.FDB_ILLEGAL_VENDOR_FILE											 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_ILLEGAL_VENDOR_FILE; break;	
				case FdbReturnCode.FDB_SERVER_KEY_TYPE_NOT_SUIT_PRODUCT_LOCK_TYPE					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_KEY_TYPE_NOT_SUIT_PRODUCT_LOCK_TYPE; break;	
				// FDB_WRONG_CURRENT_PASSWORD differs from FDB_SERVER_WRONG_USERNAME_OR_PASSWORD
				// earlier. The two map to different results and so to different messages.
				case FdbReturnCode.FDB_WRONG_CURRENT_PASSWORD										 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_WRONG_CURRENT_PASSWORD; break;
				case FdbReturnCode.FDB_SERVER_MASTER_KEY_DISCONNECTED								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_MASTER_KEY_DISCONNECTED; break;

				// The e-mail cases cover building the message parts and sending. An empty
				// recipient list here and FDB_SERVER_NO_RECEPIENTS_DEFINED near the end are
				// separate codes with separate results.
				case FdbReturnCode.FDB_SERVER_EMAIL_ERROR_CREATE_MULTIPART_CONTAINER				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_EMAIL_ERROR_CREATE_MULTIPART_CONTAINER; break;
				case FdbReturnCode.FDB_SERVER_EMAIL_ERROR_ADD_TEXT_MESSAGE_PART						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_EMAIL_ERROR_ADD_TEXT_MESSAGE_PART; break;
				case FdbReturnCode.FDB_SERVER_EMAIL_ERROR_ADD_ATTACHED_FILE							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_EMAIL_ERROR_ADD_ATTACHED_FILE; break;
				case FdbReturnCode.FDB_SERVER_EMAIL_UNABLE_RELAY									 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_EMAIL_UNABLE_RELAY; break;
				case FdbReturnCode.FDB_SERVER_EMAIL_EMPTY_RECIPIENT_LIST							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_EMAIL_EMPTY_RECIPIENT_LIST; break;
				
				// The report codes distinguish an unsupported format, absent export parameters,
				// each export creation failure, and a user with no authorized reports.
				case FdbReturnCode.FDB_SERVER_REPORT_NOT_SUPPORTED_FORMAT							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_REPORT_NOT_SUPPORTED_FORMAT; break;
				case FdbReturnCode.FDB_SERVER_REPORT_MISSING_EXPORT_PARAMETERS						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_REPORT_MISSING_EXPORT_PARAMETERS; break;
				case FdbReturnCode.FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_FILE						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_FILE; break;
				case FdbReturnCode.FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_OBJECT					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_OBJECT; break;
				case FdbReturnCode.FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_STREAM					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_REPORT_EXPORT_FAILED_CREATE_STREAM; break;
				case FdbReturnCode.FDB_SERVER_NO_AUTHORIZED_REPORTS_FOR_USER						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_AUTHORIZED_REPORTS_FOR_USER; break;

				// FDB-Client
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_DC_TO_PRODUCT								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_PRODUCT; break;
				// The distribution-point cases use DC in their names. CANNOT_ADD_DC_TO_PRODUCT and
				// CANNOT_ADD_PRODUCT_TO_DC are the two directions of one link and map to two
				// results.
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_PRODUCT_TO_DC								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_PRODUCT_TO_DC; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_DC_TO_USER								 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_DELETE_DC						 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_DELETE_DC; break;
				// This case breaks the usual pairing: the result drops the FDB part. A search of
				// FactorySrmResult for a BSAPP_FDB_LOCATEHASP name therefore finds nothing.
				case FdbReturnCode.FDB_LOCATEHASP_KEY_NOT_FOUND						 : outFactorySrmResult = FactorySrmResult.BSAPP_LOCATEHASP_KEY_NOT_FOUND; break;
				case FdbReturnCode.FDB_SERVER_NO_RECEPIENTS_DEFINED					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_NO_RECEPIENTS_DEFINED; break;
				// Another break in the pairing: FDB_DISTRIBUTION_POINT_NOT_DEFINED has no SERVER
				// or DC in its name, yet its result is BSAPP_FDB_SERVER_DC_NOT_DEFINED. Renaming
				// either member means finding this case by hand.
				case FdbReturnCode.FDB_DISTRIBUTION_POINT_NOT_DEFINED				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DC_NOT_DEFINED; break;

				// Adding a distribution point to a user can fail for illegal roles, no vendors, no
				// roles or absent vendors. NO_VENDORS and VENDORS_ABSENT are different members
				// with different results.
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_DC_TO_USER_ILLEGAL_ROLES	 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_ILLEGAL_ROLES; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_VENDORS		 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_VENDORS; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_ROLES		 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_NO_ROLES; break;
				// Obsolete and disabled distribution points are separate results, and a duplicate
				// name has its own result too.
				case FdbReturnCode.FDB_SERVER_DC_OBSOLETE							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DC_OBSOLETE; break;
				case FdbReturnCode.FDB_SERVER_DC_DISABLED							 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DC_DISABLED; break;
				case FdbReturnCode.FDB_SERVER_DC_NAME_ALREADY_DEFINED				 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_DC_NAME_ALREADY_DEFINED; break;
				case FdbReturnCode.FDB_SERVER_CANNOT_ADD_DC_TO_USER_VENDORS_ABSENT	 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_CANNOT_ADD_DC_TO_USER_VENDORS_ABSENT; break;
				
				// This is the last explicit case. A new FdbReturnCode member added without a label
				// here still compiles, because C# does not require a switch to name every enum
				// member; it then falls to default and comes back as the translation-failed code.
				case FdbReturnCode.FDB_SERVER_LICENSE_IS_EXPIRED					 : outFactorySrmResult = FactorySrmResult.BSAPP_FDB_SERVER_LICENSE_IS_EXPIRED; break;
                    
				// Leaves the seed in place, so unmatched input returns
				// BSAPP_ERROR_TRANSLATION_FAILED; this method throws nothing for it.
				default : break;
			}
			// Single exit: the value returned is either the seed or the one assignment from the
			// matched case.
			return outFactorySrmResult;
		}

		//Converting Hasp Configuration Utility error code to BS error code
		public static FactorySrmResult Translate (HaspError inHaspError) {
			// HASP errors are translated the same way: seeded with the translation-failed code,
			// overwritten by one case, then returned. Only HASP_STATUS_OK yields BSAPP_OK, and
			// every listed HASP_X yields BSAPP_HASP_X, so a result name tells which source member
			// produced it.
			FactorySrmResult outFactorySrmResult = DefaultSrmResultErrorCode;
			// As in the database overload, duplicate case values would not compile and unlisted
			// HaspError values fall to default. Case order is irrelevant; the blank lines only
			// group related codes.
			switch (inHaspError) {
				case HaspError.HASP_STATUS_OK							: outFactorySrmResult = FactorySrmResult.BSAPP_OK; break;
				case HaspError.HASP_TOO_MANY_OPEN_FEATURES				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_TOO_MANY_OPEN_FEATURES; break;
				case HaspError.HASP_INVALID_HANDLE						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_HANDLE; break;
				case HaspError.HASP_DRIVER_TOO_OLD						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_DRIVER_TOO_OLD; break;
				case HaspError.HASP_DRIVER_NOT_FOUND					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_DRIVER_NOT_FOUND; break;
				case HaspError.HASP_INVALID_FORMAT						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_FORMAT; break;
				case HaspError.HASP_INVALID_UPDATE_OBJECT				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_UPDATE_OBJECT; break;
				// Key-not-found situations appear three ways in this overload:
				// HASP_KEY_ID_NOT_FOUND here, and HASP_NO_KEYS_FOUND and HASP_HASP_NOT_FOUND
				// below. They stay separate results.
				case HaspError.HASP_KEY_ID_NOT_FOUND					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_KEY_ID_NOT_FOUND; break;
				case HaspError.HASP_INVALID_UPDATE_DATA					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_UPDATE_DATA; break;
				case HaspError.HASP_UPDATE_NOT_SUPPORTED				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_UPDATE_NOT_SUPPORTED; break;
				case HaspError.HASP_INVALID_UPDATE_COUNTER				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_UPDATE_COUNTER; break;
				// An invalid vendor code, an unknown vendor code and an undefined vendor code
				// (further down) are three members with three results.
				case HaspError.HASP_INVALID_VENDOR_CODE					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_VENDOR_CODE; break;
				case HaspError.HASP_UPDATE_NO_ACKSPACE					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_UPDATE_NO_ACKSPACE; break;
				case HaspError.HASP_TERMINAL_SERVICE_DETECTED			: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_TERMINAL_SERVICE_DETECTED; break;
				case HaspError.HASP_INVALID_SIGNATURE					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_SIGNATURE; break;
				case HaspError.HASP_FEATURE_NOT_FOUND					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_FEATURE_NOT_FOUND; break;
				// Local and remote communication errors map to separate results, so their messages
				// can differ.
				case HaspError.HASP_LOCAL_COMM_ERR						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_LOCAL_COMM_ERR; break;
				case HaspError.HASP_UNKNOWN_VCODE						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_UNKNOWN_VCODE; break;
				case HaspError.HASP_INVALID_XML_SCOPE					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_XML_SCOPE; break;
				case HaspError.HASP_TOO_MANY_KEYS						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_TOO_MANY_KEYS; break;
				case HaspError.HASP_TOO_MANY_USERS						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_TOO_MANY_USERS; break;
				case HaspError.HASP_BROKEN_SESSION						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_BROKEN_SESSION; break;
				case HaspError.HASP_REMOTE_COMM_ERR						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_REMOTE_COMM_ERR; break;
				case HaspError.HASP_TOO_OLD_LM							: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_TOO_OLD_LM; break;
				case HaspError.HASP_DEVICE_ERROR						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_DEVICE_ERROR; break;
				case HaspError.HASP_TIME_ERROR							: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_TIME_ERROR; break;
				// The two vendor library cases, not found and invalid, are kept apart from
				// HASP_NO_API_DYLIB in the next group.
				case HaspError.HASP_VENDORLIB_NOT_FOUND					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_VENDORLIB_NOT_FOUND; break;
				case HaspError.HASP_INVALID_VENDOR_LIB					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_VENDOR_LIB; break;

				// A second group of codes starts here and is handled exactly like the first.
				// HASP_GENERAL_ERROR is only one member of it, not a catch-all: unlisted values
				// still go to default, not here.
				case HaspError.HASP_GENERAL_ERROR						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_GENERAL_ERROR; break;
				case HaspError.HASP_KEY_BUSY							: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_KEY_BUSY; break;
				case HaspError.HASP_VENDOR_CODE_UNDEFINED				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_VENDOR_CODE_UNDEFINED; break;
				case HaspError.HASP_NO_API_DYLIB						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_NO_API_DYLIB; break;
				case HaspError.HASP_FAILED_TO_CREATE_OBJECT				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_FAILED_TO_CREATE_OBJECT; break;
				case HaspError.HASP_NO_KEYS_FOUND						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_NO_KEYS_FOUND; break;
				case HaspError.HASP_XML_PARSE_ERROR						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_XML_PARSE_ERROR; break;
				case HaspError.HASP_NO_FEATURES_FOUND					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_NO_FEATURES_FOUND; break;
				case HaspError.HASP_CONVERSION_ERROR					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_CONVERSION_ERROR; break;

				// The last group covers device, version and update compatibility.
				// HASP_HASP_NOT_FOUND keeps its doubled prefix on both sides.
				case HaspError.HASP_HASP_NOT_FOUND						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_HASP_NOT_FOUND; break;
				case HaspError.HASP_MODEL_NOT_SUPPORTED					: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_MODEL_NOT_SUPPORTED; break;
				case HaspError.HASP_VERSION_NOT_SUPPORTED				: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_VERSION_NOT_SUPPORTED; break;
				case HaspError.HASP_UPDATE_TOO_OLD						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_UPDATE_TOO_OLD; break;
				case HaspError.HASP_INVALID_ADDRESS						: outFactorySrmResult = FactorySrmResult.BSAPP_HASP_INVALID_ADDRESS; break;
				
				// Unlisted HaspError values, including any added later, leave the
				// translation-failed seed in place.
				default : break;
			}
			return outFactorySrmResult;
		}

		//Converting RusBrandingUtility error code to BS error code
		public static FactorySrmResult Translate(AksRusBranding.RusBrandingError  inRusBrandingError)
		{
			// Branding errors from AksRusBranding.RusBrandingError follow the same
			// seed-and-overwrite scheme. Six named values are each mapped to a BSAPP result, and
			// everything else is left at the translation-failed code.
			FactorySrmResult outFactorySrmResult = DefaultSrmResultErrorCode;
			// The parenthesised case labels are ordinary constants; the parentheses change nothing
			// about matching.
			switch(inRusBrandingError)
			{
				// RUS_BRANDING_OK is the only value that yields BSAPP_OK here.
				case (AksRusBranding.RusBrandingError.RUS_BRANDING_OK):
					outFactorySrmResult	= FactorySrmResult.BSAPP_OK;
					break;

				// A general file error, a copy error and an absent file are three separate
				// results, so a caller can tell which of the three file problems occurred.
				case (AksRusBranding.RusBrandingError.RUS_BRANDING_FILE_ERR):
					outFactorySrmResult	= FactorySrmResult.BSAPP_RUS_BRANDING_FILE_ERR;
					break;

				case (AksRusBranding.RusBrandingError.RUS_BRANDING_FILE_COPY_ERR):
					outFactorySrmResult	= FactorySrmResult.BSAPP_RUS_BRANDING_FILE_COPY_ERR;
					break;

				case (AksRusBranding.RusBrandingError.RUS_BRANDING_FILE_MISSING):
					outFactorySrmResult	= FactorySrmResult.BSAPP_RUS_BRANDING_FILE_MISSING;
					break;

				// An internal branding failure has its own result and is not folded into the file
				// errors.
				case (AksRusBranding.RusBrandingError.RUS_BRANDING_INTERNAL):
					outFactorySrmResult	= FactorySrmResult.BSAPP_RUS_BRANDING_INTERNAL;
					break;

                    // This code's result is the branding-specific one, not the database overload's
                    // BSAPP_FDB_CANNOT_SAVE_FILE_INVALID_LOCATION, so the two can carry different
                    // messages.
                    case (AksRusBranding.RusBrandingError.RUS_BRANDING_CANNOT_SAVE_FILE_INVALID_LOCATION):
					outFactorySrmResult	= FactorySrmResult.BSAPP_RUS_BRANDING_CANNOT_SAVE_FILE_INVALID_LOCATION;
					break;
				
				// Unlisted values leave the seed, so ErrorMessage returns an empty string for
				// them.
				default:
					break;
			
			}
			return outFactorySrmResult;
		}

		//Converting RteInstallerFormManager error code to BS error code
		public static FactorySrmResult Translate(AksRteInstallerFormManager.RteInstallerError inRteInstallerError)
		{
			// RTE installer errors use the same scheme. Most cases pair RTE_INST_X with
			// BSAPP_RTE_INST_X; the one exception is noted at its case.
			FactorySrmResult outFactorySrmResult = DefaultSrmResultErrorCode;

			// Only RTE_INST_OK yields BSAPP_OK, and every other listed value yields its own non-OK
			// result.
			switch(inRteInstallerError)
			{
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_OK:
					outFactorySrmResult	= FactorySrmResult.BSAPP_OK;
					break;
				// The NO_ cases name what is absent: an installer, a destination path, a package,
				// or CABARC. Each has its own result.
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_NO_INST:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_NO_INST;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_NO_DEST_PATH:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_NO_DEST_PATH;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_NO_AKSU_PACK:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_NO_AKSU_PACK;
					break;
				// Here the pairing breaks: RTE_INST_NO_PRILEREN_PACK produces
				// BSAPP_RTE_INST_NO_AKS_PACK. The source name cannot be found by searching for the
				// result name, or the other way round.
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_NO_PRILEREN_PACK:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_NO_AKS_PACK;
					break;
                    case AksRteInstallerFormManager.RteInstallerError.RTE_INST_NO_CABARC:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_NO_CABARC;
					break;



				// The cases after the blank lines are handled the same way; the gap has no effect
				// on matching.
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_DATA:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_DATA;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_CUSTOMIZED:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_CUSTOMIZED;
					break;
				// An old installer and a pack failure are separate results.
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_OLD_INST:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_OLD_INST;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_PACK_FAILURE:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_PACK_FAILURE;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_MEMALLOC:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_MEMALLOC;
					break;
				// An absent V2C and an absent vendor library map to separate results.
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_ERR_V2C_NOTFOUND:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_ERR_V2C_NOTFOUND;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_ERR_VLIB_NOTFOUND:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_ERR_VLIB_NOTFOUND;
					break;
				// An incompatible vendor and a non-provisional installation also have their own
				// results.
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_INCOMPATIBLE_VENDOR:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_INCOMPATIBLE_VENDOR;
					break;
				case AksRteInstallerFormManager.RteInstallerError.RTE_INST_NOT_PROVISIONAL:
					outFactorySrmResult	= FactorySrmResult.BSAPP_RTE_INST_NOT_PROVISIONAL;
					break;

				// Any other value, including one added to the enum later without a case, returns
				// BSAPP_ERROR_TRANSLATION_FAILED.
				default:
					break;
			}
			return outFactorySrmResult;
		}

		//Converting MemoryFileUtility error code to BS error code
		public static FactorySrmResult Translate(MemoryFileError inMemoryFileError) 
		{
			// Memory-file errors use the same scheme. Every listed MEMORY_FILE_X becomes
			// BSAPP_MEMORY_FILE_X, and MEMORY_FILE_STATUS_OK becomes BSAPP_OK.
			FactorySrmResult outFactorySrmResult = DefaultSrmResultErrorCode;

			// As elsewhere, the switch has no fall-through, and unlisted values keep the seed.
			switch(inMemoryFileError)
			{
				case MemoryFileError.MEMORY_FILE_STATUS_OK:
					outFactorySrmResult	= FactorySrmResult.BSAPP_OK;
					break;

				// MEMORY_FILE_STATUS_UNSPECIFIED is a named value with its own result, so it is
				// not the same as the translation-failed default: ErrorMessage looks up text for
				// it instead of returning an empty string.
				case MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_STATUS_UNSPECIFIED;
					break;

				case MemoryFileError.MEMORY_FILE_INVALID_FILE_PATH:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_INVALID_FILE_PATH;
					break;

				// The three invalid-XML-structure cases distinguish where the structure is wrong:
				// file ID, segments, or a single segment. Each has its own result.
				case MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_FILE_ID:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_FILE_ID;
					break;

				case MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENTS:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENTS;
					break;

				case MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT;
					break;

				// A wrong file ID is different from an invalid file-ID structure above and maps to
				// a different result.
				case MemoryFileError.MEMORY_FILE_WRONG_MEMORY_FILE_ID:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_WRONG_MEMORY_FILE_ID;
					break;

				// No compatible segments and an incompatible segment length are separate results.
				case MemoryFileError.MEMORY_FILE_NO_COMPATIBLE_SEGMENTS_FOUND:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_NO_COMPATIBLE_SEGMENTS_FOUND;
					break;

				case MemoryFileError.MEMORY_FILE_INCOMPATIBLE_SEGMENT_LENGTH_DETECTED:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_INCOMPATIBLE_SEGMENT_LENGTH_DETECTED;
					break;


				// A failure to create the XML file is the last named case.
				case MemoryFileError.MEMORY_FILE_XML_FILE_CREATION_FAILED:
					outFactorySrmResult	= FactorySrmResult.BSAPP_MEMORY_FILE_XML_FILE_CREATION_FAILED;
					break;

				
				// Other values leave the seed and go on to the return below.
				default:
					break;
			}
			return outFactorySrmResult;
		}

		/// <summary>
		/// Builds the text for a translated result. The translation-failed code yields an empty
		/// string, and every other code is looked up in the strings manager; the three database
		/// results listed below also get the extended database error code appended. For example, if
		/// GetString returns Deadlock for BSAPP_FDB_SERVER_DB_ERROR_SQL_DEADLOCK and
		/// ErrorTranslator.LastErrorCode holds 42, the result is Deadlock. Error code: 42.
		/// </summary>
		public static string ErrorMessage(FactorySrmResult inSrmResult) 
		{
			// Stays empty when the input is the translation-failed code or when Instance() returns
			// null, and is returned as is in both cases.
			string returnMessage = string.Empty;
			// The translation-failed code is never looked up, so an untranslated code always
			// produces an empty string here.
			if (inSrmResult != DefaultSrmResultErrorCode)
			{
				// The manager is obtained on every call through its static Instance() method, and
				// the null check that follows treats an absent manager as no message.
				FactorySrmResultStringsManager stringsManager = FactorySrmResultStringsManager.Instance();
				if(stringsManager!=null)
				{
					// GetString supplies the base text for any result other than the
					// translation-failed code. If it returns null and no suffix is added, null is
					// returned. If a suffix is added, C# string concatenation treats the null as
					// empty, and the text starts with the period of the suffix.
					returnMessage = stringsManager.GetString(inSrmResult);
					//handle SQL errors
					switch(inSrmResult)
					{
						//db generic errors
						case FactorySrmResult.BSAPP_FDB_UNSPECIFIED:
						// The three labels share one body: BSAPP_FDB_UNSPECIFIED on the line
						// above, SQL execution errors here and deadlocks below. Adding a result
						// label to this list is how another code gets the extended suffix.
						case FactorySrmResult.BSAPP_FDB_SERVER_DB_ERROR_EXECUTING_SQL:
						case FactorySrmResult.BSAPP_FDB_SERVER_DB_ERROR_SQL_DEADLOCK:
							//if have extended msg
							if (!string.IsNullOrEmpty (Aladdin.VendorCenter.FactoryDB.ErrorTranslator.LastErrorCode)){
								//return message + error code
								returnMessage = returnMessage + ". Error code: " + Aladdin.VendorCenter.FactoryDB.ErrorTranslator.LastErrorCode;
							}
							// When LastErrorCode is null or empty, the base text is returned
							// unchanged.
							break;
						// All other results, including BSAPP_OK, return the plain text from
						// GetString.
						default:
							break;

					}
				}
			}
			// LastErrorCode is a static value read at the time of this call, not stored with the
			// result. The suffix therefore shows whatever it holds when ErrorMessage runs, which
			// may differ from what it held when the result was translated.
			return returnMessage;
		}

    }
}
