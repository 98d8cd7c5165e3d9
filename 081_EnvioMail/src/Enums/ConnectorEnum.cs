using System;
using System.Linq;

namespace EnvioMail.Enums
{
    /// <summary>
    /// Enum's for connection actions
    /// </summary>
    public class ConnectorEnum
    {
        public ConnectorEnum() { }

        /// <summary>
        /// Enum for different certificate state
        /// </summary>
        public enum CertificateStateEnum
        {
            /// <summary>
            /// No certified state
            /// </summary>
            NoCertified,
            /// <summary>
            /// In process state
            /// </summary>
            InProcess,
            /// <summary>
            /// Without documents state
            /// </summary>
            WithoutDocuments,
            /// <summary>
            /// Accepted state
            /// </summary>
            Accepted,
            /// <summary>
            /// Rejected state
            /// </summary>
            Rejected,
            /// <summary>
            /// Completed state
            /// </summary>
            Completed,
            /// <summary>
            /// Expired state
            /// </summary>
            Expired,
            /// <summary>
            /// Pending payment state
            /// </summary>
            PendingPayment
        }

        /// <summary>
        /// Enum for different countries
        /// </summary>
        public enum CountryCodEnum
        {
            /// <summary>
            /// Colombia
            /// </summary>
            COL = 1,
            /// <summary>
            /// Ecuador
            /// </summary>
            ECU,
            /// <summary>
            /// Uruguay
            /// </summary>
            URY,
            /// <summary>
            /// Mexico
            /// </summary>
            MEX,
            /// <summary>
            /// Chile
            /// </summary>
            CHL,
            /// <summary>
            /// Panama
            /// </summary>
            PAN
        }

        /// <summary>
        /// Enum for the documente class to process
        /// </summary>
        public enum DocumentClassEnum
        {
            /// <summary>
            /// Invoke document
            /// </summary>
            Invoice = 0,
            /// <summary>
            /// Emergency invoice doccument
            /// </summary>
            EmergencyInvoice = 1,
            /// <summary>
            /// Credit note document
            /// </summary>
            CreditNote = 2,
            /// <summary>
            /// Debit note document
            /// </summary>
            DebitNote = 3,
            /// <summary>
            /// None
            /// </summary>
            None = 10
        }

        /// <summary>
        /// Enumerator for the document type
        /// </summary>
        public enum DocumentTypeEnum
        {
            /// <summary>
            /// No document
            /// </summary>
            None,
            /// <summary>
            /// UBL document
            /// </summary>
            UBL,
            /// <summary>
            /// XML document
            /// </summary>
            XML,
            /// <summary>
            /// PDF document
            /// </summary>
            PDF,
            /// <summary>
            /// JOSN document
            /// </summary>
            JSON
        }

        /// <summary>
        /// Enum for the different exit codes returned when the executable ends
        /// </summary>
        public enum ExitCodeEnum
        {
            /// <summary>
            /// Ok
            /// </summary>
            OK,
            /// <summary>
            /// There is not enough data to send the document
            /// </summary>
            NoEnoughParameters,
            /// <summary>
            /// Authorization error
            /// </summary>
            AuthorizationError,
            /// <summary>
            /// The required file was not found
            /// </summary>
            FileNotFound,
            /// <summary>
            /// Operation code not found
            /// </summary>
            OperationCodeNotFound,
            /// <summary>
            /// Route do upload the document was not found
            /// </summary>
            LoadDocumentException,
            /// <summary>
            /// The document found is empty
            /// </summary>
            EmptyXMLFile,
            /// <summary>
            /// Error on PDF file
            /// </summary>
            FailedToLoadPDFFile,
            /// <summary>
            /// There were a problem while running the query
            /// </summary>
            QueryException,
            /// <summary>
            /// Error while token is generated
            /// </summary>
            TokenGenerationError,
            /// <summary>
            /// Company is already registered
            /// </summary>
            CompanyAlreadyRegistered,
            /// <summary>
            /// There were a problem while running the query
            /// </summary>
            SupplyCompanyException,
            /// <summary>
            /// There is another password for this username
            /// </summary>
            UserAlreadyRegisteredWithAnotherPw,
            /// <summary>
            /// It is not possible to access to the service
            /// </summary>
            AccessNotAllowed,
            /// <summary>
            /// Update required message
            /// </summary>
            UpdateRequired,
            /// <summary>
            /// Connection refused message
            /// </summary>
            ConnectionRefused,
            /// <summary>
            /// Connection failed message
            /// </summary>
            ConnectionFailed,
            /// <summary>
            /// Document load failed message
            /// </summary>
            XMLLoadFailed,
            /// <summary>
            /// Time out when try to connect message
            /// </summary>
            TimeOutError,
            /// <summary>
            /// Download PDF message
            /// </summary>
            DownloadPDF,
            /// <summary>
            /// Update connector message
            /// </summary>
            UpdateConnector,
            /// <summary>
            /// Not response oscilation DIAN in connector
            /// </summary>
            NotResponseDIAN,
            /// <summary>
            /// route URL not exists.
            /// </summary>
            LoadUrlException,
            /// <summary>
            /// Special test succeded
            /// </summary>
            SpecialTestSucceded
        }

        /// <summary>
        /// The different types of messages that the connector can throw
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// Confirmation message
            /// </summary>
            Confirmation,
            /// <summary>
            /// Warning message
            /// </summary>
            Warning,
            /// <summary>
            /// Error message
            /// </summary>
            Error,
            /// <summary>
            /// Debug message
            /// </summary>
            Debug,
            /// <summary>
            /// Mandatory message
            /// </summary>
            Mandatory
        }

        /// <summary>
        /// The different types of actions that can be done by ERPs
        /// </summary>
        public enum OperationEnum
        {
            /// <summary>
            /// Load documents
            /// </summary>
            LoadDocument = 1,
            /// <summary>
            /// Load PDF files
            /// </summary>
            LoadPDF = 2,
            /// <summary>
            /// Download PDF of the documents
            /// </summary>
            DownloadPDF = 3,
            /// <summary>
            /// Download the dian resolution setted by the user
            /// </summary>
            DownloadResolution = 4,
            /// <summary>
            /// Download the CUFE
            /// </summary>
            DownloadCUFE = 5,
            /// <summary>
            /// Send documents by mail
            /// </summary>
            SendEmail = 6,
            /// <summary>
            /// Get the balance from the user company
            /// </summary>
            GetBalance = 7,
            /// <summary>
            /// Create the user company
            /// </summary>
            CreateCompany = 8,
            /// <summary>
            /// Load document test
            /// </summary>
            LoadDocumentTest = 10,
            /// <summary>
            /// Load a list of documents by folders
            /// </summary>
            LoadDocumentDirectory = 11,
            /// <summary>
            /// Test ERP notification
            /// </summary>
            TestNotification = 12,
            /// <summary>
            /// Test Token
            /// </summary>
            TestToken = 13,
            /// <summary>
            /// Get the fensatix URL for the customer
            /// </summary>
            GetEFensatixURL = 14,
            /// <summary>
            /// Get policy for invoice supply
            /// </summary>
            GetSupplyPrice = 15,
            /// <summary>
            /// Update se to test id
            /// </summary>
            UpdateSetTestID = 16,
            /// <summary>
            /// Get incorrect documents
            /// </summary>
            GetIncorrectDocuments = 17,
            /// <summary>
            /// Get consecutive from DIAN at the fensatix api
            /// </summary>
            GetDianResolutionList = 18,
            /// <summary>
            /// Update the personal information step
            /// </summary>
            UpdateInitMenuState = 19,
            /// <summary>
            /// Create private user to login
            /// </summary>
            CreatePrivateUser = 20

        }

        /// <summary>
        /// Enumerator for the connector parameters in process
        /// </summary>
        public enum ParameterEnum
        {
            /// <summary>
            /// Operation code to do
            /// </summary>
            TypeOperationX,
            /// <summary>
            /// Contact ID required to send email
            /// </summary>
            ContactX,
            /// <summary>
            /// Contact email required to send email
            /// </summary>
            ContactEMailX,
            /// <summary>
            /// Subject required to send email
            /// </summary>
            SubjectEmailX,
            /// <summary>
            /// Sender required to send email
            /// </summary>
            SenderX,
            /// <summary>
            /// Sender email  required to send email
            /// </summary>
            SenderEMailX,
            /// <summary>
            /// Document path to send to email or dowload
            /// </summary>
            AttachmentsPathX,
            /// <summary>
            /// Body email to send email
            /// </summary>
            BodyEMailX,
            /// <summary>
            /// Id send mail for mail sender service
            /// </summary>
            IDEnvioEMailX
        };

        /// <summary>
        /// Enumerator for the historical parameters
        /// </summary>
        public enum ParameterHistory
        {
            /// <summary>
            /// Operation code to do
            /// </summary>
            TypeOperationH,
            /// <summary>
            /// Contact Serial required to get the balance
            /// </summary>
            SerialH,
            /// <summary>
            /// Query to get the UUID
            /// </summary>
            DatoConsultaH,
            /// <summary>
            /// ID required to download the PDF
            /// </summary>
            IDConsultaH,
            /// <summary>
            /// Selected response to download the PDF
            /// </summary>
            FileResponseH
        };

        /// <summary>
        /// Enumerator for the process steps in the connector flow
        /// </summary>
        public enum ProcessStateFlow
        {
            /// <summary>
            /// Initial flow step
            /// </summary>
            StarFlow = 0,
            /// <summary>
            /// Step for the ERP transformation
            /// </summary>
            ERPTransformation = 1,
            /// <summary>
            /// Step for the rules validator
            /// </summary>
            RulesValidatorService = 2,
            /// <summary>
            /// Step for UBL transformation
            /// </summary>
            UBLTransformation = 3,
            /// <summary>
            /// Step for the firma function
            /// </summary>
            FunctionSigned = 4,
            /// <summary>
            /// Step for validation after signed
            /// </summary>
            ValidatedXmlSigned = 5,
            /// <summary>
            /// Send to DIAN
            /// </summary>
            SendDIAN = 6,
            /// <summary>
            /// Save document in Azure table
            /// </summary>
            SaveAzureTable = 20,
            /// <summary>
            /// Save message size
            /// </summary>
            SizeMessage = 24,
            /// <summary>
            /// Save storage azure
            /// </summary>
            SaveStorageAzure = 21,
            /// <summary>
            /// Load Blob Azure
            /// </summary>
            LoadBlobAzure = 22,
            /// <summary>
            /// Save Document
            /// </summary>
            SaveDocument = 23,
        };

        /// <summary>
        /// Enum for the different steps in the onboarding process.
        /// </summary>
        public enum StepOnboardingEnum
        {
            /// <summary>
            /// Initial not step
            /// </summary>
            NoInit = 0,
            /// <summary>
            /// Become electronic invoice step
            /// </summary>
            BecomeElectronicinvoicing = 10,
            /// <summary>
            /// Activate digital certificate in fensatix api service
            /// </summary>
            ActivateDigitalCertificate = 20,
            /// <summary>
            /// Make the test set step
            /// </summary>
            MakeTestSet = 30,
            /// <summary>
            /// Synchronize or request new invoice resolution to DIAN
            /// </summary>
            SynchronizeInvoiceResolution = 40,
            /// <summary>
            /// Request invoice resolution to DIAN step
            /// </summary>
            SynchronizeInvoiceResolutionRequestDIAN = 41,
            /// <summary>
            /// Join prefix in fensatix api service for invoice resolution DIAN step
            /// </summary>
            SynchronizeInvoiceResolutionJoinPrefix = 42,
            /// <summary>
            /// Synchronize DIAN in fensatix api service for invoice resolution DIAN step
            /// </summary>
            SynchronizeInvoiceResolutionSynchronizeDIAN = 43,
            /// <summary>
            /// Set up electronic salesinvoice step
            /// </summary>
            SetUpElecronicSalesInvoice = 50,
            /// <summary>
            /// Start electronic invoicing step
            /// </summary>
            StartElectronicInvoicing = 60
        }

        /// <summary>
        /// The different web services URL can be accesed from the client
        /// </summary>
        public enum URLOptionEnum
        {
            /// <summary>
            /// Buy package
            /// </summary>
            BuyPackage = 14,
            /// <summary>
            /// Purchase resume
            /// </summary>
            PurchaseResume = 15,
            /// <summary>
            /// Client report
            /// </summary>
            ClientReport = 16,
            /// <summary>
            /// DIAN report
            /// </summary>
            DianReport = 17,
            /// <summary>
            /// Blocked emails
            /// </summary>
            BlockedEmails = 18,
            /// <summary>
            /// Test tracking
            /// </summary>
            TestTracking = 19,
            /// <summary>
            /// Buy supply package
            /// </summary>
            SupplyPackagePurchase = 20,
            /// <summary>
            /// DIAN resolution synchronization
            /// </summary>
            DianResolutionSync = 26,
            /// <summary>
            /// Digital certificate purchase
            /// </summary>
            DigitalCertPurchase = 31,
            /// <summary>
            /// Digital certificate lending
            /// </summary>
            DigitalCertificateLending = 32,
            /// <summary>
            /// New certificate purchase
            /// </summary>
            CertificateNewPurchase = 33
        }
    }
}
