namespace Dordenor.ResourceStrings.Contracts
{
    using System;
    using System.Linq.Expressions;

    using Dordenor.Common.Data.Contracts.Storage;
    using System.Collections.Generic;

    /// <summary>
    /// Сервис для работы с переводимыми данными.
    /// </summary>
    public interface ITranslationService
    {
        /// <summary>
        /// Установить для указанной сущности значение переводимого атрибута.
        /// </summary>
        /// <typeparam name="T">Тип названия сущности.</typeparam>
        /// <param name="entity">Сущность для установки значения.</param>
        /// <param name="fieldName">Имя атрибута, подпадающего под действие правил перевода.</param>
        /// <param name="language">Язык.</param>
        /// <param name="value">Перевод записи.</param>
        void Set<T>(T entity, string fieldName, string language, string value);
        
        /// <summary>
        /// Получить значения переводимого атрибута для указанной сущности.
        /// </summary>
        /// <typeparam name="T">Тип названия сущности.</typeparam>
        /// <param name="entity">Сущность для получения значения.</param>
        /// <param name="fieldName">Имя атрибута, подпадающего под действие правил перевода.</param>
        /// <param name="language">Язык.</param>
        /// <returns>Значение.</returns>
        string Get<T>(T entity, string fieldName, string language, string defaultValue = null);

        /// <summary>
        /// Получить значения переводимого атрибута для указанной сущности.
        /// </summary>
        /// <param name="fieldName">Имя атрибута, подпадающего под действие правил перевода.</param>
        /// <param name="language">Язык.</param>
        /// <returns>Значение.</returns>
        string Get(string entityName, int id, string fieldName, string language, string defaultValue = null);

        /// <summary>
        /// Получить значения переводимого атрибута для указанной сущности.
        /// </summary>
        /// <typeparam name="TEntity">Тип названия сущности.</typeparam>
        /// <param name="entity">Сущность для получения значения.</param>
        /// <param name="expression">Разыменованное свойство сущности.</param>
        /// <param name="language">Язык.</param>
        /// <returns>Значение.</returns>
        string Get<TEntity>(TEntity entity, Expression<Func<TEntity, string>> expression, string language = null) 
            where TEntity : Entity;

        /// <summary>
        /// Получить значения переводимого атрибута для указанной сущности.
        /// </summary>
        /// <typeparam name="TEntity">Тип названия сущности.</typeparam>
        /// <param name="entityId">Id сущности для получения значения.</param>
        /// <param name="expression">Разыменованное свойство сущности.</param>
        /// <param name="language">Язык.</param>
        /// <returns>Значение.</returns>
        string Get<TEntity>(int entityId, Expression<Func<TEntity, string>> expression, string language = null)
            where TEntity : Entity;

        /// <summary>
        /// Установить значения переводимого атрибута для указанной сущности.
        /// </summary>
        /// <typeparam name="TEntity">Тип названия сущности.</typeparam>
        /// <param name="entity">Сущность для получения значения.</param>
        /// <param name="expression">Разыменованное свойство сущности.</param>
        /// <param name="language">Язык.</param>
        /// <param name="value">Перевод записи.</param>
        /// <returns>Старое значение записи.</returns>
        string Set<TEntity>(TEntity entity, Expression<Func<TEntity, string>> expression, string language, string value) 
            where TEntity : Entity;
        
        /// <summary>
        /// Установить значения переводимого атрибута для указанной сущности.
        /// </summary>
        /// <typeparam name="TEntity">Тип названия сущности.</typeparam>
        /// <param name="entityId">Id сущности для установки значения.</param>
        /// <param name="expression">Разыменованное свойство сущности.</param>
        /// <param name="language">Язык.</param>
        /// <param name="value">Перевод записи.</param>
        /// <returns>Старое значение записи.</returns>
        string Set<TEntity>(int entityId, Expression<Func<TEntity, string>> expression, string language, string value)
            where TEntity : Entity;

        /// <summary>
        /// Получает словарь переводов, по конкретной сущности с кодировкой [идентификатор объекта - [язык - [ключ - текст]]]
        /// </summary>
        /// <param name="entityIds">Список идентификаторов сущности</param>
        /// <typeparam name="TEntity">Тип запрашиваемой сущности перевода</typeparam>
        /// <returns>Словарь [идентификатор объекта - [язык - [ключ - текст]]]</returns>
        Dictionary<int, TranslationDictionary> GetAll<TEntity>(List<int> entityIds) where TEntity : Entity;
        
        /// <summary>
        /// Получает словарь переводов, по конкретной сущности с кодировкой [идентификатор объекта - [язык - [ключ - текст]]]
        /// </summary>
        /// <param name="entityIds">Список идентификаторов сущности</param>
        /// <typeparam name="TEntity">Тип запрашиваемой сущности перевода</typeparam>
        /// <returns>Словарь [идентификатор объекта - [язык - [ключ - текст]]]</returns>
        Dictionary<int, TranslationDictionary> GetAll<TEntity>(List<int> entityIds, bool includeDefault) where TEntity : Entity;
    }
}
