using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents an abstraction of operation progress.
    /// </summary>
    [DataContract(Name = "OperationProgress")]
    [KnownType(typeof(ExceptionDetail))]
    [Serializable]
    public class OperationProgress
    {
        /// <summary>
        /// Gets operation unique Id.
        /// </summary>
        [DataMember(Name = "OperationId")]
        public Guid OperationId { get; protected set; }

        /// <summary>
        /// Gets Id of operation owner to whom the operation replies.
        /// </summary>
        [DataMember(Name = "Owner")]
        public string Owner { get; protected set; }
        
        /// <summary>
        /// Gets name of root operation name in the chain.
        /// </summary>
        [DataMember(Name = "InvocationName")]
        public string InvocationName { get; protected set; }

        /// <summary>
        /// Gets broadcasted item name.
        /// This could be name of running operation or the downloading file name.
        /// </summary>
        [DataMember(Name = "ItemName")]
        public string ItemName { get; protected set; }

        /// <summary>
        /// Gets broadcasted item Id.
        /// This could be unique Id of file being downloaded.
        /// </summary>
        [DataMember(Name = "ItemId")]
        public string ItemId { get; protected set; }

        /// <summary>
        /// Gets the number of item processed till now.
        /// </summary>
        [DataMember(Name = "CurrentItem")]
        public int CurrentItem { get; protected set; }

        /// <summary>
        /// Gets totals number of item that need to be processed.
        /// </summary>
        [DataMember(Name = "TotalItem")]
        public int TotalItem { get; protected set; }

        /// <summary>
        /// Gets total bytes downloaded.
        /// </summary>
        [DataMember(Name = "BytesDownloaded")]
        public long BytesDownloaded { get; protected set; }

        /// <summary>
        /// Gets total size of bytes to be downloaded.
        /// </summary>
        [DataMember(Name = "TotalBytesToDownload")]
        public long TotalBytesToDownload { get; protected set; }

        /// <summary>
        /// Gets broadcasted stage.
        /// </summary>
        [DataMember(Name = "Stage")]
        public ProgressStage Stage { get; protected set; }

        /// <summary>
        /// Gets the procentage of completion of current stage.
        /// </summary>
        [DataMember(Name = "StageCompletion")]
        public float StageCompletion { get; protected set; }

        /// <summary>
        /// Gets the procentage of completion of the operation.
        /// </summary>
        [DataMember(Name = "Completion")]
        public float Completion { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether cancellation was requested for the operation.
        /// </summary>
        [DataMember(Name = "IsCancellationRequested")]
        public bool IsCancellationRequested { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the operation completed with faulted state.
        /// </summary>
        [DataMember(Name = "IsFaulted")]
        public bool IsFaulted { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the operation completed in cancelled state.
        /// </summary>
        [DataMember(Name = "IsCanceled")]
        public bool IsCanceled { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the operation completed in Successful state.
        /// </summary>
        [DataMember(Name = "IsCompleted")]
        public bool IsCompleted { get; protected set; }
        
        /// <summary>
        /// Gets the operation exception if any is ocurred while processing the operation.
        /// </summary>
        [DataMember(Name = "Exception")]
        public FaultException<ExceptionDetail> Exception { get; protected set; }
        

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationProgress"/> class for serialization.
        /// </summary>
        public OperationProgress() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationProgress"/> class.
        /// </summary>
        /// <param name="operationId">The operation id.</param>
        /// <param name="owner">The operation owner id.</param>
        /// <param name="invocationName">The operation root invoker name.</param>
        /// <param name="itemName">The item name, which is being monitored. It could be a file or child operation.</param>
        /// <param name="bytesDownloaded">The total bytes downloaded so far. To be used if ItemName is File.</param>
        /// <param name="totalBytesDownload">The total bytes to be downloaded so far. To be used if ItemName is File.</param>
        /// <param name="currentItem">The number of item processed till now.</param>
        /// <param name="totalItem">Totals number of item that need to be processed.</param>
        /// <param name="stage">The operation progress stage.</param>
        /// <param name="stageCompletion">The procentage of completion of current stage.</param>
        /// <param name="completion">The procentage of completion of the operation.</param>
        /// <param name="isCancellationRequested">A value indicating whether cancellation was requested for the operation.</param>
        /// <param name="isFaulted">A value indicating whether the operation completed with faulted state.</param>
        /// <param name="isCanceled">A value indicating whether the operation completed in cancelled state.</param>
        /// <param name="isCompleted">A value indicating whether the operation completed in Successful state.</param>
        /// <param name="exception">The operation exception if any is occurred while processing the operation.</param>
        /// <param name="itemId">The item Id.</param>
        public OperationProgress(Guid operationId, string owner, string invocationName, string itemName, long bytesDownloaded, long totalBytesDownload, int currentItem, int totalItem, ProgressStage stage, float stageCompletion, float completion, bool isCancellationRequested, bool isFaulted, bool isCanceled, bool isCompleted, Exception exception, string itemId = null)
        {
            OperationId = operationId;
            Owner = owner;
            InvocationName = invocationName;
            BytesDownloaded = bytesDownloaded;
            TotalBytesToDownload = totalBytesDownload;
            ItemName = itemName;
            ItemId = itemId;
            CurrentItem = currentItem;
            TotalItem = totalItem;
            Stage = stage;
            StageCompletion = stageCompletion;
            Completion = completion;
            IsCancellationRequested = isCancellationRequested;
            IsFaulted = isFaulted;
            IsCanceled = isCanceled;
            IsCompleted = isCompleted;

            if (exception != null)
            {
                Exception = new FaultException<ExceptionDetail>(new ExceptionDetail(exception), new FaultReason(exception.Message), new FaultCode("UpdateOperationFault"), "http://schemas.microsoft.com/net/2005/12/windowscommunicationfoundation/dispatcher/fault");
            }
        }

        /// <summary>
        /// Gets the string that represents operation progress.
        /// </summary>
        /// <returns>String representation of the object.</returns>
        public override string ToString()
        {
            var downloadCompletion = this.TotalBytesToDownload > 0 ? ((float)this.BytesDownloaded / this.TotalBytesToDownload) : 0.0f;
            return string.Format("{{{0}}} {1} -> {2} ({3:0.000} ~ {4:0.000}) -> {5} ({6:000} / {7:000}) | ({8:N} B / {9:N} B = {10:0.000})", this.OperationId, this.Owner, this.Stage, this.StageCompletion, this.Completion, this.ItemName, this.CurrentItem, this.TotalItem, this.BytesDownloaded, this.TotalBytesToDownload, downloadCompletion);
        }
    }
}
