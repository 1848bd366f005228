// Stand-in for Ingenico's RBA SDK (assembly RBA_SDK_CS), written from the sample program's calls.
// The enumerations the program uses. A MESSAGE_ID value is the message code (13 for "13.", 3304 for "33.04.");
// a PARAMETER_ID value is the number that stands before '=' in a field on the wire (message code * 100 + field,
// 33.xx messages as 33xx * 100 + field). Names that mean the same message or field share one value.

namespace RBA_SDK
{
    /// <summary>
    /// The RBA messages, valued by their message code.
    /// </summary>
    public enum MESSAGE_ID
    {
        /// <summary>00. Offline; unsolicited 00. carries the reason code.</summary>
        UM_ASYNC_P00_CANCEL_REQUEST_QUEUED = 0,
        eM00_VERSION = UM_ASYNC_P00_CANCEL_REQUEST_QUEUED,
        M00_OFFLINE = UM_ASYNC_P00_CANCEL_REQUEST_QUEUED,
        P00_PIN_PAD_CONFIGURATION = UM_ASYNC_P00_CANCEL_REQUEST_QUEUED,

        /// <summary>01. Online (device status).</summary>
        eM01_DEVICE_STATUS = 1,

        /// <summary>04. Set payment type.</summary>
        eM04_SET_PAYMENT_TYPE = 4,

        /// <summary>07. Unit data; an unsolicited 07. is a battery report.</summary>
        eM07_UNIT_DATA = 7,

        /// <summary>08. Health statistics.</summary>
        P08_HEALTH_STAT = 8,

        /// <summary>09. Smart card inserted / removed (unsolicited).</summary>
        UM_ASYNC_P09_SMARTCARD_INSERT_REMOVE = 9,

        /// <summary>10. Hard reset (back to the idle screen).</summary>
        P10_RESET_GUI = 10,

        /// <summary>13. Amount.</summary>
        P13_TRANSACTION_AMOUNT = 13,

        /// <summary>14. Transaction type.</summary>
        P14_TRANSACTION_TYPE = 14,

        /// <summary>15. Soft reset.</summary>
        P15_SOFT_RESET = 15,

        /// <summary>19. BIN lookup: the terminal's request and the program's answer.</summary>
        UM_ASYNC_P19_GET_SMARTCARD_VCC = 19,
        P19_EMV_CARD_DATA = UM_ASYNC_P19_GET_SMARTCARD_VCC,

        /// <summary>20. Signature request and its result.</summary>
        UM_ASYNC_P20_CAPTURE_SIGNATURE = 20,
        P20_DISPLAY_SIGNATURE = UM_ASYNC_P20_CAPTURE_SIGNATURE,

        /// <summary>21. Numeric input request and its result.</summary>
        UM_ASYNC_P21_GET_SECURE_ENTRY = 21,
        P21_INPUT_REQUEST = UM_ASYNC_P21_GET_SECURE_ENTRY,

        /// <summary>23. Card read request and its result.</summary>
        UM_ASYNC_P23_GET_SWIPE = 23,
        P23_CARD_READ_REQUEST = UM_ASYNC_P23_GET_SWIPE,

        /// <summary>24. Form (screen) request and the button pressed.</summary>
        UM_ASYNC_P24_CONTROLLED_BUTTON = 24,
        P24_DISPLAY_SCREEN_REQUEST = UM_ASYNC_P24_CONTROLLED_BUTTON,

        /// <summary>25. Terms and conditions request and its result.</summary>
        UM_ASYNC_P25_SIGNATURE_ON_ACCEPT = 25,
        P25_TANDC_REQUEST = UM_ASYNC_P25_SIGNATURE_ON_ACCEPT,

        /// <summary>27. Alpha input request and its result.</summary>
        UM_ASYNC_P27_CAPTURE_TEXT = 27,
        P27_INPUT_AIM_EQUIV_REQ = UM_ASYNC_P27_CAPTURE_TEXT,

        /// <summary>28. Set variable.</summary>
        M28_SET_VARIABLE = 28,

        /// <summary>29. Get variable (also the EMV XML template names, variables 000600 / 000601).</summary>
        P29_GET_TRANSACTION_ACCOUNT_DATA = 29,
        M29_GET_VARIABLE = P29_GET_TRANSACTION_ACCOUNT_DATA,
        GMSG_EMV_XML_TEMPLATE_NAME = P29_GET_TRANSACTION_ACCOUNT_DATA,

        /// <summary>31. PIN entry request and its result.</summary>
        UM_ASYNC_P31_GET_PIN = 31,
        M31_PIN_ENTRY = UM_ASYNC_P31_GET_PIN,

        /// <summary>33.00 EMV transaction initiation.</summary>
        M33_00_EMV_TRANSACTION_INITIATION = 3300,

        /// <summary>33.01 EMV status (asked for, or sent by the terminal).</summary>
        UM_ASYNC_P101_PINPAD_STATUS = 3301,
        M33_01_EMV_STATUS = UM_ASYNC_P101_PINPAD_STATUS,

        /// <summary>33.02 EMV track 2 equivalent / authorization request tags.</summary>
        UM_ASYNC_P102_ENHANCED_TAG = 3302,

        /// <summary>33.03 EMV authorization request tags.</summary>
        UM_ASYNC_P103_TAG_REQUEST_RESPONSE = 3303,

        /// <summary>33.04 EMV authorization response.</summary>
        GMSG_PPAD_MCT = 3304,

        /// <summary>33.05 EMV authorization confirmation (completion data).</summary>
        UM_ASYNC_P105_CLEAR_COMPLETION_DATA = 3305,

        /// <summary>33.07 EMV terminal capabilities; sent by the terminal, advanced notifications.</summary>
        UM_ASYNC_P107_ADVANCED_NOTIFICATIONS_MESSAGE = 3307,
        GMSG_PPAD_VER = UM_ASYNC_P107_ADVANCED_NOTIFICATIONS_MESSAGE,

        /// <summary>33.08 Set EMV parameters.</summary>
        GMSG_PPAD_EMV_PARAM = 3308,

        /// <summary>33.09 Set EMV tag data.</summary>
        GMSG_EMV_ROUTING = 3309,

        /// <summary>33.10 Get EMV tag data.</summary>
        M33_10_REQ = 3310,

        /// <summary>33.11 EMV candidate list from the terminal.</summary>
        UM_ASYNC_P111_EMV_CANDIDATELIST_REQ_FROMPP = 3311,

        /// <summary>33.12 External application selection.</summary>
        M33_12_REQ = 3312,

        /// <summary>34. Save / restore state.</summary>
        M34_REQ = 34,

        /// <summary>35. Menu request; its result comes back as 35.</summary>
        UM_ASYNC_P35_SMARTCARD_POWERDOWN = 35,
        M35_REQ = UM_ASYNC_P35_SMARTCARD_POWERDOWN,

        /// <summary>41. Card read (secure card data) request and its result.</summary>
        UM_ASYNC_P41_GET_SECURE_CARD_DATA = 41,
        M41_REQ = UM_ASYNC_P41_GET_SECURE_CARD_DATA,

        /// <summary>50. Authorization request from the terminal and the program's answer.</summary>
        UM_ASYNC_P50_AUTH_DATA_REQUEST = 50,
        MSG_50_AUTH_DATA_RESPONSE = UM_ASYNC_P50_AUTH_DATA_REQUEST,

        /// <summary>58. Terminal discovery request and the terminal's answer.</summary>
        UM_SYNC_58_REMOTE_KEY_INJECT_REQUEST = 58,
        M58_REQ = UM_SYNC_58_REMOTE_KEY_INJECT_REQUEST,

        /// <summary>60. Configuration write.</summary>
        P60_PEN_INITIALIZATION = 60,
        M60_REQ = P60_PEN_INITIALIZATION,

        /// <summary>61. Configuration read.</summary>
        MSG_61_READ_CONTACTLESS_STATUS = 61,
        M61_REQ = MSG_61_READ_CONTACTLESS_STATUS,
        P61_MEMCARD_BIN_LOOKUP = MSG_61_READ_CONTACTLESS_STATUS,

        /// <summary>62. File write (the SDK sends the file's content).</summary>
        M62_REQ = 62,

        /// <summary>65. Retrieve file contents.</summary>
        UM_ASYNC_P65_GET_DUKPT_CERTIFICATE = 65,
        M65_REQ = UM_ASYNC_P65_GET_DUKPT_CERTIFICATE,

        /// <summary>70. Update screen.</summary>
        M70_REQ = 70,

        /// <summary>87. E2EE card read request and its result.</summary>
        UM_ASYNC_87_MESSAGE_READER = 87,
        M87_REQ = UM_ASYNC_87_MESSAGE_READER,

        /// <summary>90. Get encrypted track.</summary>
        MSG_90_GET_ENCRYPTED_TRACK = 90,

        /// <summary>95. Barcode data (unsolicited).</summary>
        UM_ASYNC_95_BARCODE_READER = 95,
    }

    /// <summary>
    /// The fields of the messages; the value is the number before '=' on the wire.
    /// </summary>
    public enum PARAMETER_ID
    {
        /// <summary>Every parameter (ResetParam).</summary>
        P_ALL_PARAMS = -1,
        ALL = P_ALL_PARAMS,

        // 00. offline
        P00_RES_REASON_CODE = 1,

        // 01. online
        ePA_HOST_APP_ID = 101,
        ePA_PARAM_DOWNLOAD_ID = 102,
        ePA_RES_APP_ID = 111,
        ePA_RES_PARAM_ID = 112,

        // 04. payment type
        ePA_POINTER_FORCE_PAYMENT_TYPE = 401,
        ePA_POINTER_PAYMENT_TYPE = 402,
        ePA_POINTER_AMOUNT = 403,
        ePA_RES_FORCE_PAYMENT_TYPE = 411,
        ePA_RES_PAYMENT_TYPE = 412,
        ePA_RES_AMOUNT = 413,

        // 07. unit data (ePA_RES_APPLICATION_VERSION is also read after 01.; the battery fields make the battery report)
        ePA_RES_MANUFACTURE = 701,
        ePA_RES_DEVICE = 702,
        ePA_RES_UNIT_SERIAL_NUMBER = 703,
        ePA_RES_RAM_SIZE = 704,
        ePA_RES_FLASH_SIZE = 705,
        ePA_RES_DIGITIZER_VERSION = 706,
        ePA_RES_SECURITY_MODULE_VERSION = 707,
        ePA_RES_OS_VERSION = 708,
        ePA_RES_APPLICATION_VERSION = 709,
        ePA_RES_EFTL_VERSION = 710,
        ePA_RES_EFTP_VERSION = 711,
        ePA_RES_MFG_SERIAL_NUMBER = 712,
        ePA_RES_EMV_DC_KERNEL_TYPE = 713,
        ePA_RES_EMV_ENGINE_KERNEL_TYPE = 714,
        ePA_RES_CLESS_DISCOVER_KERNEL_TYPE = 715,
        ePA_RES_CLESS_EXPRESSPAY_V3_KERNEL_TYPE = 716,
        ePA_RES_CLESS_EXPRESSPAY_V2_KERNEL_TYPE = 717,
        ePA_RES_CLESS_PAYPASS_V3_KERNEL_TYPE = 718,
        ePA_RES_CLESS_PAYPASS_V3_APP_TYPE = 719,
        ePA_RES_CLESS_VISA_PAYWAVE_KERNEL_TYPE = 720,
        ePA_RES_CLESS_INTERAC_KERNEL_TYPE = 721,
        /// <summary>Battery level in percent.</summary>
        ePA_RES_MOB_DEV_BATTERY_LEVEL = 722,
        /// <summary>Charging state: "0" discharging, "1" charging, "2" fully charged.</summary>
        ePA_RES_MOB_DEV_BATTERY_CHRG_STAT = 723,

        // 08. health statistics
        P08_RES_COUNT_MSR_SWIPES = 801,
        P08_RES_COUNT_BAD_TRACK1_READS = 802,
        P08_RES_COUNT_BAD_TRACK2_READS = 803,
        P08_RES_COUNT_BAD_TRACK3_READS = 804,
        P08_RES_COUNT_SIGNATURES = 805,
        P08_RES_COUNT_REBOOT = 806,
        P08_RES_DEVICE_NAME = 807,
        P08_RES_SERIAL_NUMBER = 808,
        P08_RES_OS_VERSION = 809,
        P08_RES_APP_VERSION = 810,
        P08_RES_SECURITY_LIB_VERSION = 811,
        P08_RES_EFTL_VERSION = 812,
        P08_RES_EFTP_VERSION = 813,
        P08_RES_RAM_SIZE = 814,
        P08_RES_FLASH_SIZE = 815,
        P08_RES_MANUFACTURE_DATE = 816,
        P08_RES_CPEM_TYPE = 817,
        P08_RES_PEN_STATUS = 818,
        P08_RES_APP_NAME = 819,
        P08_RES_MANUFACTURE_ID = 820,
        P08_RES_DIGITIZER_VERSION = 821,
        P08_RES_MANUFACTURING_SERIAL_NUMBER = 822,
        /// <summary>Read (and not shown) after 08.; no 08. field of that name.</summary>
        P77_OPT_HOST_NAME = 823,

        // 09. smart card inserted / removed
        P09_RES_CONTACT_SMARTCARD = 901,
        P09_RES_CASS_SMARTCARD_ACTIVITY = 902,

        // 13. amount
        P86_TENDER_AMOUNT = 1301,
        P87_OTHER_AMOUNT = 1302,

        // 14. transaction type
        P88_TRANSACTION_TYPE = 1401,

        // 15. soft reset
        P89_SOFT_RESET_CMD = 1501,

        // 19. BIN lookup: the terminal's request ...
        P19_REQ_ACCOUNT_DATA_ORIGIN = 1901,
        P19_REQ_TRACK1_DATA_STATUS = 1902,
        P19_REQ_TRACK2_DATA_STATUS = 1903,
        P19_REQ_COUNTER = 1904,
        P19_REQ_ACCOUNT_NUMBER = 1905,
        P19_REQ_TRACK1_DATA = 1906,
        P19_REQ_TRACK2_DATA = 1907,
        /// <summary>Manually entered card (origin "T"): account / track data.</summary>
        P126_MULTITRACK_TRACK1 = 1908,
        /// <summary>Manually entered card: expiry date.</summary>
        P127_MULTITRACK_EXPIRATION = 1909,
        /// <summary>Manually entered card: CVV.</summary>
        P128_MULTITRACK_CVV = 1910,
        // ... and the program's answer
        P115_CARD_TYPE = 1921,
        P116_EMV_COUNTER = 1922,
        P117_EMV_ACCT_NUM = 1923,

        // 20. signature
        P129_SIGNATURE_PROMPT = 2001,
        P130_SIGNATURE_FORM = 2002,
        P131_SIGNATURE_STATUS = 2011,
        P132_SIGNATURE_KEY = 2012,

        // 21. numeric input
        P134_INPUT_TYPE = 2101,
        P135_INPUT_PROMPT_ID = 2102,
        P136_INPUT_MAX_SIZE = 2103,
        P137_INPUT_MIN_SIZE = 2104,
        P138_INPUT_FORMAT = 2105,
        P139_INPUT_FORM_NAME = 2106,
        P21_RES_EXIT_TYPE = 2111,
        P21_RES_INPUT_DATA = 2112,

        // 23. card read
        P144_CARDREAD_PROMPT = 2301,
        P145_CARDREAD_FORM = 2302,
        P147_OPT_READER_ENABLE = 2303,
        P23_RES_EXIT_TYPE = 2311,
        P23_RES_TRACK1 = 2312,
        P23_RES_TRACK2 = 2313,
        P23_RES_TRACK3 = 2314,
        P23_RES_CARD_SOURCE = 2315,

        // 24. form: request elements (repeated type / prompt id / prompt) ...
        P155_FORM_NAME = 2401,
        P156_ELEMENT_TYPE = 2402,
        P157_PROMPT_ID = 2403,
        P158_PROMPT = 2404,
        // ... and the answer: exit type, key pressed, then repeated button id / button state pairs
        P24_RES_EXIT_TYPE = 2411,
        P24_RES_BUTTONID = 2412,
        /// <summary>Answer: id of a button (repeated, read in a loop).</summary>
        P24_REQ_BUTTONID = 2413,
        /// <summary>Answer: state of that button (repeated).</summary>
        P24_REQ_BUTTON_STATE = 2414,

        // 25. terms and conditions
        P165_TANDC_INCLUDE_SIG_BLOCK = 2501,
        P166_TANDC_TEXT_NUMBER = 2502,
        P167_TANDC_TIMEOUT = 2503,
        P168_TANDC_FORM = 2504,
        P25_RES_SIGNATURE_ON_ACCEPT = 2511,
        P25_RES_KEY_PRESSED = 2512,

        // 27. alpha input
        P174_INPUT_ALIGNMENT = 2701,
        P175_INPUT_MIN_SIZE = 2702,
        P176_INPUT_MAX_SIZE = 2703,
        P177_INPUT_PROMPT_ID = 2704,
        P178_INPUT_FORMAT = 2705,
        P179_INPUT_FORM_NAME = 2706,
        P27_RES_EXIT_TYPE = 2711,
        P27_RES_DATA_INPUT = 2712,

        // 28. set variable
        P28_REQ_OVERWRITE = 2801,
        P28_REQ_VARIABLE_ID = 2802,
        P28_REQ_VARIABLE_DATA = 2803,
        P28_RES_STATUS = 2811,
        P28_RES_VARIABLE_ID = 2812,

        // 29. get variable
        P29_REQ_VARIABLE_ID = 2901,
        P187_OPT_VARIABLE_NAME = P29_REQ_VARIABLE_ID,
        PARAM_EMV_XML_TEMPLATE_NAME = P29_REQ_VARIABLE_ID,
        /// <summary>Status ("2" = found).</summary>
        P29_RES_STATUS = 2911,
        P188_OPT_VARIABLE_TAG = P29_RES_STATUS,
        PARAM_EMV_XML_TEMPLATE_ACTION = P29_RES_STATUS,
        /// <summary>Id of the variable returned.</summary>
        P29_RES_VARIABLE_ID = 2912,
        P189_OPT_VARIABLE_TYPE = P29_RES_VARIABLE_ID,
        P29_RES_VARIABLE_DATA = 2913,
        P190_OPT_VARIABLE_VAL = P29_RES_VARIABLE_DATA,
        PARAM_EMV_XML_TEMPLATE_FILE_NAME = P29_RES_VARIABLE_DATA,

        // 31. PIN entry
        P31_REQ_DISPLAY_FORM_NAME = 3101,
        P31_REQ_PIN_ENCRYPT_KEYSET = 3102,
        P31_REQ_PIN_ENCRYPT_TYPE = 3103,
        P31_REQ_PROMPT_ID = 3104,
        P31_REQ_ACCOUNT_NUMBER = 3105,
        P31_RES_STATUS = 3111,
        P31_RES_PIN_DATA = 3112,

        // 33.00 EMV transaction initiation
        P33_00_REQ_TERMINAL_TYPE = 330001,
        P33_00_REQ_QUICK_CHIP_MODE = 330002,
        P33_00_REQ_AIRLINE_DATA = 330003,
        P33_00_REQ_SUSPEND_STEPS = 330004,
        P33_00_REQ_UPDATE_STEP_LIST = 330005,
        P33_00_REQ_TRANSACTION_TIMEOUT = 330006,

        // 33.01 EMV status: the request, then the answer / unsolicited status (transaction code and 33 flags)
        P33_01_REQ_TERMINAL_TYPE = 330101,
        P33_01_REQ_QUICK_CHIP_MODE = 330102,
        P33_01_REQ_AIRLINE_DATA = 330103,
        P33_01_REQ_SUSPEND_STEPS = 330104,
        P33_01_REQ_UPDATE_STEP_LIST = 330105,
        P33_01_RES_TRANSACTION_CODE = 330110,
        /// <summary>33.01 field 1, logged as P33_01_RES_TRANSACTION_CODE.</summary>
        P101_RES_RESERVED = P33_01_RES_TRANSACTION_CODE,
        P33_01_RES_STATUS_EXT_FLAGS_1 = 330111,
        P33_01_RES_STATUS_EXT_FLAGS_2 = 330112,
        P33_01_RES_STATUS_EXT_FLAGS_3 = 330113,
        P33_01_RES_STATUS_EXT_FLAGS_4 = 330114,
        P33_01_RES_STATUS_EXT_FLAGS_5 = 330115,
        P33_01_RES_STATUS_EXT_FLAGS_6 = 330116,
        P33_01_RES_STATUS_EXT_FLAGS_7 = 330117,
        P33_01_RES_STATUS_EXT_FLAGS_8 = 330118,
        P33_01_RES_STATUS_EXT_FLAGS_9 = 330119,
        P33_01_RES_STATUS_EXT_FLAGS_10 = 330120,
        P33_01_RES_STATUS_EXT_FLAGS_11 = 330121,
        P33_01_RES_STATUS_EXT_FLAGS_12 = 330122,
        P33_01_RES_STATUS_EXT_FLAGS_13 = 330123,
        P33_01_RES_STATUS_EXT_FLAGS_14 = 330124,
        P33_01_RES_STATUS_EXT_FLAGS_15 = 330125,
        P33_01_RES_STATUS_EXT_FLAGS_16 = 330126,
        P33_01_RES_STATUS_EXT_FLAGS_17 = 330127,
        P33_01_RES_STATUS_EXT_FLAGS_18 = 330128,
        P33_01_RES_STATUS_EXT_FLAGS_19 = 330129,
        P33_01_RES_STATUS_EXT_FLAGS_20 = 330130,
        P33_01_RES_STATUS_EXT_FLAGS_21 = 330131,
        P33_01_RES_STATUS_EXT_FLAGS_22 = 330132,
        P33_01_RES_STATUS_EXT_FLAGS_23 = 330133,
        P33_01_RES_STATUS_EXT_FLAGS_24 = 330134,
        P33_01_RES_STATUS_EXT_FLAGS_25 = 330135,
        P33_01_RES_STATUS_EXT_FLAGS_26 = 330136,
        P33_01_RES_STATUS_EXT_FLAGS_27 = 330137,
        P33_01_RES_STATUS_EXT_FLAGS_28 = 330138,
        P33_01_RES_STATUS_EXT_FLAGS_29 = 330139,
        P33_01_RES_STATUS_EXT_FLAGS_30 = 330140,
        P33_01_RES_STATUS_EXT_FLAGS_31 = 330141,
        P33_01_RES_STATUS_EXT_FLAGS_32 = 330142,
        P33_01_RES_STATUS_EXT_FLAGS_33 = 330143,
        P101_RES_STATUSEVENT_FLAG_1 = P33_01_RES_STATUS_EXT_FLAGS_1,
        P101_RES_STATUSEVENT_FLAG_2 = P33_01_RES_STATUS_EXT_FLAGS_2,
        P101_RES_STATUSEVENT_FLAG_3 = P33_01_RES_STATUS_EXT_FLAGS_3,
        P101_RES_STATUSEVENT_FLAG_4 = P33_01_RES_STATUS_EXT_FLAGS_4,
        P101_RES_STATUSEVENT_FLAG_5 = P33_01_RES_STATUS_EXT_FLAGS_5,
        P101_RES_STATUSEVENT_FLAG_6 = P33_01_RES_STATUS_EXT_FLAGS_6,
        P101_RES_STATUSEVENT_FLAG_7 = P33_01_RES_STATUS_EXT_FLAGS_7,
        P101_RES_STATUSEVENT_FLAG_8 = P33_01_RES_STATUS_EXT_FLAGS_8,
        P101_RES_STATUSEVENT_FLAG_9 = P33_01_RES_STATUS_EXT_FLAGS_9,
        P101_RES_STATUSEVENT_FLAG_10 = P33_01_RES_STATUS_EXT_FLAGS_10,
        P101_RES_STATUSEVENT_FLAG_11 = P33_01_RES_STATUS_EXT_FLAGS_11,
        P101_RES_STATUSEVENT_FLAG_12 = P33_01_RES_STATUS_EXT_FLAGS_12,
        P101_RES_STATUSEVENT_FLAG_13 = P33_01_RES_STATUS_EXT_FLAGS_13,
        P101_RES_STATUSEVENT_FLAG_14 = P33_01_RES_STATUS_EXT_FLAGS_14,
        P101_RES_STATUSEVENT_FLAG_15 = P33_01_RES_STATUS_EXT_FLAGS_15,
        P101_RES_STATUSEVENT_FLAG_16 = P33_01_RES_STATUS_EXT_FLAGS_16,
        P101_RES_STATUSEVENT_FLAG_17 = P33_01_RES_STATUS_EXT_FLAGS_17,
        P101_RES_STATUSEVENT_FLAG_18 = P33_01_RES_STATUS_EXT_FLAGS_18,
        P101_RES_STATUSEVENT_FLAG_19 = P33_01_RES_STATUS_EXT_FLAGS_19,
        P101_RES_STATUSEVENT_FLAG_20 = P33_01_RES_STATUS_EXT_FLAGS_20,
        P101_RES_STATUSEVENT_FLAG_21 = P33_01_RES_STATUS_EXT_FLAGS_21,
        P101_RES_STATUSEVENT_FLAG_22 = P33_01_RES_STATUS_EXT_FLAGS_22,
        P101_RES_STATUSEVENT_FLAG_23 = P33_01_RES_STATUS_EXT_FLAGS_23,
        P101_RES_STATUSEVENT_FLAG_24 = P33_01_RES_STATUS_EXT_FLAGS_24,
        P101_RES_STATUSEVENT_FLAG_25 = P33_01_RES_STATUS_EXT_FLAGS_25,
        P101_RES_STATUSEVENT_FLAG_26 = P33_01_RES_STATUS_EXT_FLAGS_26,
        P101_RES_STATUSEVENT_FLAG_27 = P33_01_RES_STATUS_EXT_FLAGS_27,
        P101_RES_STATUSEVENT_FLAG_28 = P33_01_RES_STATUS_EXT_FLAGS_28,
        P101_RES_STATUSEVENT_FLAG_29 = P33_01_RES_STATUS_EXT_FLAGS_29,
        P101_RES_STATUSEVENT_FLAG_30 = P33_01_RES_STATUS_EXT_FLAGS_30,
        P101_RES_STATUSEVENT_FLAG_31 = P33_01_RES_STATUS_EXT_FLAGS_31,
        P101_RES_STATUSEVENT_FLAG_32 = P33_01_RES_STATUS_EXT_FLAGS_32,
        P101_RES_STATUSEVENT_FLAG_33 = P33_01_RES_STATUS_EXT_FLAGS_33,

        // 33.02, 33.03, 33.05, 33.07, 33.11 (tag messages from the terminal): field 1, "E" on error
        P102_RES_TAGERROR_FLAG = 330201,
        P103_RES_TAGERROR_FLAG = 330301,
        P105_RES_EMVCLEARCOMM_COMPEVENTFLAG = 330501,
        P107_RES_TAGERROR_FLAG = 330701,
        P111_RES_TAGERROR_FLAG = 331101,

        // 33.04 authorization response
        PARAM_PPAD_MCT_CARD_TYPE = 330401,
        PARAM_PPAD_MCT_CARD_POS = 330402,
        PARAM_PPAD_MCT_LOOP_IDENT = 330403,

        // 33.07 terminal capabilities
        PARAM_PPAD_VER_CARD_TYPE = 330711,
        PARAM_PPAD_VER_CARD_POS = 330712,
        PARAM_PPAD_VER_LOOP_IDENT = 330713,

        // 33.08 set EMV parameters
        PARAM_PPAD_EMV_PARAM_CARD_TYPE = 330801,
        PARAM_PPAD_EMV_PARAM_CARD_POS = 330802,
        PARAM_PPAD_EMV_PARAM_LOOP_IDENT = 330803,
        /// <summary>Type and data, e.g. "H:EMVCONTACT.XML".</summary>
        PARAM_PPAD_EMV_PARAM_TYPE_AND_DATA = 330804,

        // 33.09 set EMV tag data
        PARAM_PPAD_EMV_ROUTING_CARD_TYPE = 330901,
        PARAM_PPAD_EMV_ROUTING_CARD_POS = 330902,
        PARAM_PPAD_EMV_ROUTING_LOOP_IDENT = 330903,
        PARAM_PPAD_EMV_ROUTING_COMMAND = 330904,

        // 33.10 get EMV tag data (the answer carries tags)
        P33_10_EMV_REQUEST_TYPE = 331001,
        P33_10_EMV_APPLICATION = 331002,
        P33_10_EMV_CHIP_VERIFY = 331003,
        P33_10_EMV_COMMAND_TYPE = 331004,
        P33_10_EMV_LIST_TAG_NAME = 331005,

        // 33.12 external application selection (the AIDs go as tags 4F)
        P33_12_EXT_APP_TRN_TYPE = 331201,
        P33_12_EXT_APP_SEL_REQ_STATE = 331202,
        P33_12_EXT_APP_ITEM_SEL_SUPPRTED = 331203,
        P33_12_EXT_APP_MULTIPLE_APP_SEL_TYPE = 331204,

        // 34. save / restore state
        P34_SAVE_RESTORE_FLAG = 3401,

        // 35. menu: the request (items repeated) ...
        P35_MENU_FORM_NAME = 3501,
        P35_MENU_PROMPT = 3502,
        P35_MENU_SELECTED_ITEM_INDEX = 3503,
        P35_MENU_ITEM = 3504,
        // ... and the 35. that comes back
        /// <summary>Exit status.</summary>
        P35_RES_STATUS = 3511,
        /// <summary>Second field of the 35. that comes back (the item chosen).</summary>
        P35_RES_CARD_STATUS = 3512,

        // 41. card read (secure card data)
        P41_PARSE_DATA_FLAG = 4101,
        P41_MSR_TRACKS_FLAG = 4102,
        P41_CLESS_FLAG = 4103,
        P41_SMC_FLAG = 4104,
        P41_RES_SOURCE = 4111,
        P41_RES_ENCRYPTION = 4112,
        P41_RES_TRACK_1_STATUS = 4113,
        P41_RES_TRACK_2_STATUS = 4114,
        P41_RES_TRACK_3_STATUS = 4115,
        P41_RES_TRACK_1 = 4116,
        P41_RES_TRACK_2 = 4117,
        P41_RES_TRACK_3 = 4118,
        P41_RES_PAN = 4119,
        P41_RES_MASKED_PAN = 4120,
        P41_RES_EXPIRATION_DATE = 4121,
        P41_RES_ACCOUNT_NAME = 4122,

        // 50. authorization: the terminal's request ...
        P50_REQ_ACCQUIRING_BANK = 5001,
        P50_REQ_MERCHANT_NUMBER = 5002,
        P50_REQ_STORE = 5003,
        P50_REQ_PIN_PAD = 5004,
        P50_REQ_STANDARD_INDUSTRY_CLASSIFICAION = 5005,
        P50_REQ_CURRENCY_TYPE = 5006,
        P50_REQ_ZIP_CODE = 5007,
        P50_REQ_TIME_ZONE_DIFF_FROM_GMT = 5008,
        P50_REQ_TRANSACTION_CODE = 5009,
        P50_REQ_PIN_PAD_SERIAL_NUM = 5010,
        P50_REQ_POS_TRANSACTION_NUM = 5011,
        P50_REQ_ACC_DATA_SOURCE = 5012,
        P50_REQ_MAG_SWIPE_INFO = 5013,
        P50_REQ_PIN_LENGTH = 5014,
        P50_REQ_PIN_BLOCK = 5015,
        P50_REQ_PIN_KEY_SET_IDENTIFIER = 5016,
        P50_REQ_PIN_DEVICE_ID = 5017,
        P50_REQ_PIN_ENCRYPTION_COUNTER = 5018,
        P50_REQ_TRANSACTION_AMOUNT = 5019,
        // ... and the program's answer
        /// <summary>Answer: the pin pad serial number of the request.</summary>
        RES_RSN = 5031,
        /// <summary>Answer: the POS transaction number of the request.</summary>
        RES_PTN = 5032,
        P50_RES_TRANSACTION_STATUS = 5033,
        P50_RES_RESPONSE_TEXT = 5034,
        P50_RES_AUTHORIZATION_CODE = 5035,
        P50_RES_REFERENCE_DATE = 5036,

        // 58. terminal discovery
        P58_INTERFACE_SELECT = 5801,
        P58_RES_SERIAL_NUMBER = 5811,
        P58_RES_MAC_ADDRESS = 5812,
        P58_RES_IP_ADDRESS = 5813,

        // 60. configuration write (group, index, data repeat for several entries)
        P60_GROUP_NUMBER = 6001,
        P276_OPT_PEN_ENABLE = P60_GROUP_NUMBER,
        P60_INDEX_NUMBER = 6002,
        P277_OPT_DISP_MODE = P60_INDEX_NUMBER,
        P60_DATA = 6003,
        P278_OPT_DISP_MODE_USER = P60_DATA,
        P60_STATUS = 6011,
        P279_OPT_INIT_STATUS = P60_STATUS,

        // 61. configuration read
        P61_GROUP_NUMBER = 6101,
        P280_OPT_READER = P61_GROUP_NUMBER,
        P61_REQ_GET_TYPE = P61_GROUP_NUMBER,
        P61_INDEX_NUMBER = 6102,
        P281_OPT_CURRENT_SCRIPT = P61_INDEX_NUMBER,
        P61_REQ_READ_CONTACTLESS = P61_INDEX_NUMBER,
        P61_STATUS = 6111,
        P282_OPT_WRITE_PEN_INIT_STATUS = P61_STATUS,
        P61_RES_GROUP_NUMBER = 6112,
        P61_RES_INDEX_NUMBER = 6113,
        P61_RES_DATA = 6114,
        P285_OPT_SCRIPT_LOOKUP_STATUS = P61_RES_DATA,
        P61_RES_TYPE = P61_RES_DATA,

        // 62. file write
        P62_TIMEOUT = 6201,
        P62_RETRY_COUNT = 6202,
        P62_APP_FILE = 6203,
        P62_SEGMENTS_PER_PACKET = 6204,
        /// <summary>Path of the local file whose content the SDK sends.</summary>
        P62_NAME = 6205,
        P62_DOWNLOAD_NAME = 6206,
        P62_LAST_PACKET_TIMEOUT = 6207,
        P62_RES_STATUS = 6211,
        P62_RES_FILE_LENGTH = 6212,

        // 65. retrieve file contents
        P65_FIRST_BLOCK = 6501,
        P65_RETREIVAL_FORMAT = 6502,
        P65_FILE_NAME = 6503,
        P65_RES_RESULT = 6511,
        P65_RESULT = P65_RES_RESULT,
        P65_RES_TOTAL_NUMBER_OF_BLOCKS = 6512,
        P65_RES_TOTAL_BLOCKS = P65_RES_TOTAL_NUMBER_OF_BLOCKS,
        /// <summary>Number of the block in this answer.</summary>
        P65_RES_BLOCK_NUMBER = 6513,
        P65_RES_CURRENT_BLOCKS = P65_RES_BLOCK_NUMBER,
        P65_RES_CRC = 6514,
        P65_RES_DATA_TYPE = 6515,
        P65_RES_DATA = 6516,

        // 70. update screen (repeated operation / variable / value)
        P70_VAR_ASSIGNMENT_OPERATION = 7001,
        P70_VARIABLE = 7002,
        P70_VALUE = 7003,

        // 87. E2EE card read
        P87_FORM_NAME = 8701,
        P87_PROMPT = 8702,
        P87_PAYMENT_READERS = 8703,
        P87_RES_EXIT_TYPE = 8711,
        P87_RES_CARD_SOURCE = 8712,
        P87_RES_CARD_DATA = 8713,

        // 90. encrypted track
        P90_REQ_ENCRYPTION_TYPE = 9001,
        P90_RES_STATUS = 9011,
        P90_RES_ENCRYPTED_TRACK = 9012,

        // 95. barcode
        P95_RES_BARCODE_READER_LABEL_TYPE = 9511,
        P95_RES_BARCODE_READER_LABEL = 9512,
        P95_RES_BARCODE_READER_DATA = 9513,
    }

    /// <summary>
    /// Tags the program names (EMV tag numbers).
    /// </summary>
    public enum TagParam_ID
    {
        /// <summary>Application identifier (AID), tag 4F.</summary>
        P33_12_APP_IDENTIFIER = 0x4F,
    }

    /// <summary>
    /// Results of the SDK's calls.
    /// </summary>
    public enum ERROR_ID
    {
        SUCCESS = 0,
        ERR_NOT_INITIALIZED = 1,
        ERR_INVALID_PARAMETER = 2,
        ERR_CONNECT_FAILED = 3,
        ERR_USER_ALREADY_CONNECTED = 4,
        ERR_NOT_CONNECTED = 5,
        ERR_SEND_FAILED = 6,
        ERR_RESPONSE_TIMEOUT = 7,
    }

    /// <summary>
    /// Attributes kept by SetAttribute.
    /// </summary>
    public enum ATTRIBUTE_ID
    {
        ATTR_ID_AMOUNT_TIMEOUT = 1,
        /// <summary>PEM certificate file for TLS.</summary>
        ATTR_ID_DEVICE_SSL_CERT = 2,
        /// <summary>PEM private key file for TLS.</summary>
        ATTR_ID_DEVICE_SSL_KEY = 3,
        /// <summary>"Y": the SDK is the TLS server on the accepted socket.</summary>
        ATTR_ID_DEVICE_SSL_SERVER_MODE = 4,
    }

    /// <summary>
    /// How much of its trace the SDK gives to logHandler.
    /// </summary>
    public enum LOG_LEVEL
    {
        /// <summary>As LOG_LEVEL_INFO.</summary>
        LOG_LEVEL_DEFAULT = 0,
        LOG_LEVEL_ERROR = 1,
        LOG_LEVEL_INFO = 2,
        LOG_LEVEL_DEBUG = 3,
        LOG_LEVEL_TRACE = 4,
    }

    /// <summary>
    /// State of the link to the terminal.
    /// </summary>
    public enum CONNECTION_STATUS
    {
        eCS_DISCONNECTED = 0,
        eCS_CONNECTED = 1,
    }

    /// <summary>
    /// Charging state in a battery report.
    /// </summary>
    public enum BATTERY_STATE
    {
        BATTERY_STATE_UNKNOWN = -1,
        BATTERY_STATE_DISCHARGING = 0,
        BATTERY_STATE_CHARGING = 1,
        BATTERY_STATE_FULLY_CHARGED = 2,
    }

    /// <summary>
    /// How low the battery level is.
    /// </summary>
    public enum BATTERY_LEVEL_STATE
    {
        /// <summary>Below the threshold.</summary>
        BATTERY_LEVEL_LOW = 0,
        /// <summary>Below 10 percent.</summary>
        BATTERY_LEVEL_CRITICAL = 1,
    }
}
