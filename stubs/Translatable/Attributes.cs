// Stand-in for the Translatable library: attributes that give translators the context of a translated text.
using System;

namespace Translatable
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ContextAttribute : Attribute
    {
        public ContextAttribute(string context)
        {
            Context = context;
        }

        public string Context { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TranslatorCommentAttribute : Attribute
    {
        public TranslatorCommentAttribute(string comment)
        {
            Comment = comment;
        }

        public string Comment { get; }
    }
}
