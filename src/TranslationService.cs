/*
 * Keeps field translations in memory, keyed first by the entity's type name and Id, then by
 * language, then by field name. Every Set overload ends in Store, which builds missing levels and
 * returns the replaced text. Every Get overload ends in the string-keyed Get. The expression
 * overloads take the field name from the member access in the lambda. GetAll gives each entity's
 * languages, with the default one left out unless asked.
 */
namespace Dordenor.ResourceStrings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading;

    using Dordenor.Common.Data.Contracts.Storage;
    using Dordenor.ResourceStrings.Contracts;

    /// <summary>
    /// Keeps translations in memory as (entity name, id) -> TranslationDictionary.
    /// </summary>
    public class TranslationService : ITranslationService
    {
        #region Fields

        /// <summary>
        /// Read only by GetAll, which uses it to leave that language out.
        /// </summary>
        private readonly string defaultLanguage;

        private readonly Dictionary<(string EntityName, int Id), TranslationDictionary> translations =
            new Dictionary<(string EntityName, int Id), TranslationDictionary>();

        #endregion

        public TranslationService(string defaultLanguage)
        {
            this.defaultLanguage = defaultLanguage;
        }

        #region Public methods

        /// <summary>
        /// The entity must be an Entity at run time, or the cast throws InvalidCastException. The
        /// key uses typeof(T), the static type argument, so calling this with T as Entity stores
        /// the text under "Entity", not under the runtime type.
        /// </summary>
        public void Set<T>(T entity, string fieldName, string language, string value)
        {
            this.Store(typeof(T).Name, ((Entity)(object)entity).Id, fieldName, language, value);
        }

        public string Get<T>(T entity, string fieldName, string language, string defaultValue = null)
        {
            return this.Get(typeof(T).Name, ((Entity)(object)entity).Id, fieldName, language, defaultValue);
        }

        /// <summary>
        /// A miss at any of the three levels gives defaultValue, which is null unless one is
        /// passed.
        /// </summary>
        public string Get(string entityName, int id, string fieldName, string language, string defaultValue = null)
        {
            return this.translations.TryGetValue((entityName, id), out var translation)
                && translation.TryGetValue(language, out var fields)
                && fields.TryGetValue(fieldName, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// A null language means the thread's UI language; with no translation, the entity's own value.
        /// </summary>
        public string Get<TEntity>(TEntity entity, Expression<Func<TEntity, string>> expression, string language = null)
            where TEntity : Entity
        {
            // Any null from the id lookup, a missing text or a stored null, falls back to the
            // entity's own field. The expression is compiled again on each such call.
            return this.Get(entity.Id, expression, language) ?? expression.Compile()(entity);
        }

        /// <summary>
        /// A null language means the thread's UI language; with no translation, null.
        /// </summary>
        public string Get<TEntity>(int entityId, Expression<Func<TEntity, string>> expression, string language = null)
            where TEntity : Entity
        {
            // A culture such as "de-AT" gives "de", so texts must be stored under two-letter codes
            // to be found this way.
            language = language ?? Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            // No defaultValue is passed, so a miss returns null.
            return this.Get(typeof(TEntity).Name, entityId, FieldName(expression), language);
        }

        public string Set<TEntity>(TEntity entity, Expression<Func<TEntity, string>> expression, string language, string value)
            where TEntity : Entity
        {
            return this.Set(entity.Id, expression, language, value);
        }

        public string Set<TEntity>(int entityId, Expression<Func<TEntity, string>> expression, string language, string value)
            where TEntity : Entity
        {
            // The field name comes from the expression, so p => p.Name is stored under "Name", the
            // same key the string overloads use.
            return this.Store(typeof(TEntity).Name, entityId, FieldName(expression), language, value);
        }

        public Dictionary<int, TranslationDictionary> GetAll<TEntity>(List<int> entityIds) where TEntity : Entity
        {
            return this.GetAll<TEntity>(entityIds, false);
        }

        /// <summary>
        /// Leaves the default language out unless includeDefault is set, since the entity itself
        /// holds that text; ids with no translations are absent.
        /// </summary>
        public Dictionary<int, TranslationDictionary> GetAll<TEntity>(List<int> entityIds, bool includeDefault) where TEntity : Entity
        {
            // An id with no stored entry is skipped. An id whose only language is the default one
            // still gets an entry, with no languages in it.
            var result = new Dictionary<int, TranslationDictionary>();
            foreach (var id in entityIds)
            {
                if (this.translations.TryGetValue((typeof(TEntity).Name, id), out var translation))
                {
                    // The filter compares language codes by exact string, so it drops only the
                    // exact default code: "en" leaves out "en" but keeps "en-GB".
                    result[id] = TranslationDictionary.FromDictionary(translation
                        .Where(l => includeDefault || l.Key != this.defaultLanguage)
                        .ToDictionary(l => l.Key, l => l.Value));
                }
            }

            return result;
        }

        #endregion

        #region Private methods

        private static string FieldName<TEntity>(Expression<Func<TEntity, string>> expression)
        {
            // The lambda body must be a member access. For p => p.Name.Trim() the cast throws, and
            // for p => p.A.B only the last member, "B", is used.
            return ((MemberExpression)expression.Body).Member.Name;
        }

        /// <summary>
        /// Stores the text and returns the one that stood there before, or null.
        /// </summary>
        private string Store(string entityName, int id, string fieldName, string language, string value)
        {
            // The entity level and the language level are created the first time they are needed.
            if (!this.translations.TryGetValue((entityName, id), out var translation))
            {
                translation = this.translations[(entityName, id)] = new TranslationDictionary();
            }

            if (!translation.TryGetValue(language, out var fields))
            {
                fields = translation[language] = new Dictionary<string, string>();
            }

            // When there is no text yet, TryGetValue sets old to null, which is what the caller
            // gets.
            fields.TryGetValue(fieldName, out var old);
            fields[fieldName] = value;
            return old;
        }

        #endregion
    }
}
