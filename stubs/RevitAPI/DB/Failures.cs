// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        SkipElements
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            /// <summary>
            /// A new random Guid per run here; Revit's built-in failure ids have fixed Guids.
            /// </summary>
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(Guid.NewGuid());
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;

        public FailureMessageAccessor(FailureDefinitionId id)
        {
            _id = id;
        }

        public FailureDefinitionId GetFailureDefinitionId()
        {
            return _id;
        }
    }

    public class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> _messages = new List<FailureMessageAccessor>();
        private readonly Dictionary<FailureMessageAccessor, IList<FailureResolutionType>> _attempted = new Dictionary<FailureMessageAccessor, IList<FailureResolutionType>>();

        /// <summary>
        /// Only this stub lets callers add failures; in Revit the host fills the accessor.
        /// </summary>
        public void AddFailure(FailureMessageAccessor failure, params FailureResolutionType[] attemptedResolutionTypes)
        {
            _messages.Add(failure);
            _attempted[failure] = attemptedResolutionTypes;
        }

        public IList<FailureMessageAccessor> GetFailureMessages()
        {
            return _messages;
        }

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure)
        {
            return _attempted[failure];
        }
    }
}
