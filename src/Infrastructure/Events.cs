using System;
using Microsoft.Practices.Prism.Events;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    /// <summary>
    /// Published when the QC result of a workflow is to be shown
    /// </summary>
    public class QCResultChangedEvent : CompositePresentationEvent<IAnalysisInfo>
    {
    }

    /// <summary>
    /// Published to hand a request from one module to another
    /// </summary>
    public class ResponseEvent : CompositePresentationEvent<TransferEventArgs>
    {
    }

    /// <summary>
    /// Request from one module to another
    /// </summary>
    public class TransferEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the sending module
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Kind of the request
        /// </summary>
        public TransferType TransType { get; set; }

        /// <summary>
        /// Content of the request
        /// </summary>
        public object SendContent { get; set; }
    }

    /// <summary>
    /// Kind of a request between modules
    /// </summary>
    public enum TransferType
    {
        /// <summary>
        /// Enter the result module named in the content
        /// </summary>
        EnterResultViewModule
    }
}
