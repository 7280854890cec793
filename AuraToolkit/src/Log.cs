/*
 * Wraps Unity's Debug logging with bracketed tags, and lets callers silence event, warning and
 * error messages with a boolean flag, while the exception overload always logs.
 */
using System;
using UnityEngine;

namespace AuraToolkit {
    public static class Log {
        public static void Event(string message, bool manualEnable = true, string prefix = null) {
            if (!manualEnable) return;
            // With prefix "Net" and message "up", this logs "[Net]: up"; without a prefix it logs
            // "[Event]: up".
            Debug.Log((prefix != null) ? $"[{prefix}]: {message}" : "[Event]: " + message);
        }

        public static void Warning(string message, bool isEnabled) {
            if (!isEnabled) return;
            Debug.LogWarning("[Warning]: " + message);
        }

        public static void Error(string message = null, bool manualEnable = true) {
            if (!manualEnable) return;
            // A null message still logs, using a generic fallback text.
            Debug.LogError(message != null ? "[ERROR]: " + message : "[ERROR]: Unmanaged game state reported!");
        }

        public static void Error(Exception exception) {
            // Only the exception's Message is written, not its stack trace.
            Debug.LogError("[EXCEPTION]: " + exception.Message);
        }
    }
}
