/*
 * Runs a WCF service operation on a single-threaded-apartment thread. Putting
 * STAOperationAttribute on a service method makes its dispatch behavior wrap the operation's
 * existing invoker in an STAInvoker. For synchronous calls, STAInvoker starts a new STA thread per
 * call and carries the current OperationContext into it. It blocks until that thread finishes,
 * then rethrows any exception on the calling thread. Input allocation and the Begin/End
 * asynchronous path go straight to the inner invoker, without an STA thread.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace Pelnelix.Lib.Service.Attributes
{
    public class STAInvoker : IOperationInvoker
    {
        private IOperationInvoker InnerOperationInvoker;

        public STAInvoker(IOperationInvoker operationInvoker)
        {
            InnerOperationInvoker = operationInvoker;
        }

        public object[] AllocateInputs()
        {
            return InnerOperationInvoker.AllocateInputs();
        }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            object result = null;
            object[] staOutput = null;
            // OperationContext.Current belongs to the current thread. It is captured here and
            // re-established on the new thread through OperationContextScope, so the operation
            // still sees the request's context.
            var operationContext = OperationContext.Current;
            var staThread = new Thread(
                new ParameterizedThreadStart(x =>
                {
                    var operationContextScope = new OperationContextScope((OperationContext) x);
                    try
                    {
                        result = InnerOperationInvoker.Invoke(instance, inputs, out staOutput);
                    }
                    catch (Exception ex)
                    {
                        // The exception is stored rather than left to escape the worker thread,
                        // where an unhandled exception would end the process; it is rethrown after
                        // Join.
                        result = ex;
                    }
                    finally
                    {
                        operationContextScope.Dispose();
                    }
                }));

            staThread.SetApartmentState(ApartmentState.STA);
            staThread.Start(operationContext);
            // Join makes the call synchronous, and result and staOutput are read only after the
            // worker has written them.
            staThread.Join();

            outputs = staOutput;
            if (result is Exception)
                throw (Exception) result;
            return result;
        }

        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            return InnerOperationInvoker.InvokeBegin(instance, inputs, callback, state);
        }

        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            return InnerOperationInvoker.InvokeEnd(instance, out outputs, result);
        }

        public bool IsSynchronous
        {
            get { return InnerOperationInvoker.IsSynchronous; }
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class STAOperationAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription,
            BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription,
            DispatchOperation dispatchOperation)
        {
            // Only the service side is changed; the client and validation hooks do nothing.
            dispatchOperation.Invoker = new STAInvoker(dispatchOperation.Invoker);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
