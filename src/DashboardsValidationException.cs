/*
 * An exception whose only constructor passes a message on to Exception.
 */
using System;

namespace Renraro.Model {
    public class DashboardsValidationException : Exception {
        public DashboardsValidationException(string message) : base(message) {
        }
    }
}
