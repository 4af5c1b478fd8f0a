using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
///  Неизменяемый набор из посылаемого сообщения, его приоритета и параметров отправки
/// </summary>
/// <typeparam name="T0">
///  Объект содержащий и транслирующий посылаемое сообщение
/// </typeparam>
/// <typeparam name="T1">
///  Приоритет обработки сообщения
/// </typeparam>
/// <typeparam name="T2">
///  Тэг или интерфейс операций по отправке сообщения
/// </typeparam>
internal sealed class MessageEnvelope<T0, T1, T2>
{
    /// <summary>
    ///  Объект содержащий и транслирующий посылаемое сообщение
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 messageValue;
    /// <summary>
    ///  Приоритет обработки сообщения
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 priorityValue;
    /// <summary>
    ///  Тэг или интерфейс операций по отправке сообщения
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T2 configurationValue;

    /// <summary>
    ///  Конструктор класса
    /// </summary>
    /// <param name="message">
    ///  Объект содержащий и транслирующий посылаемое сообщение
    /// </param>
    /// <param name="priority">
    ///  Приоритет обработки сообщения
    /// </param>
    /// <param name="configuration">
    ///  Тэг или интерфейс операций по отправке сообщения
    /// </param>
    [DebuggerHidden]
    public MessageEnvelope(T0 message, T1 priority, T2 configuration)
    {
        messageValue = message;
        priorityValue = priority;
        configurationValue = configuration;
    }

    /// <summary>
    ///  Объект содержащий и транслирующий посылаемое сообщение
    /// </summary>
    public T0 message { get { return messageValue; } }
    
    /// <summary>
    ///  Приоритет обработки входного сообщения
    /// </summary>
    public T1 priority { get { return priorityValue; } }

    /// <summary>
    ///  Тэг или интерфейс отдающих сообщение и получающих результат обработки методов
    /// </summary>
    public T2 configuration { get { return configurationValue; } }

    /// <summary>
    ///  Метод сравнения элементов этого типа
    /// </summary>
    /// <param name="obj">
    ///  Пустота или другой экземпляр этого класса
    /// </param>
    /// <returns>
    ///  Признак равенства или неравентсва экземпляров
    /// </returns>
    [DebuggerHidden]
    public override bool Equals(object obj)
    {
        MessageEnvelope<T0, T1, T2> tuple;

        // This is a reference comparison. The class does not overload ==, so it never calls back
        // into Equals.
        if (this == obj)
        {
            return true;
        }

        // The as cast yields null both for null and for envelopes with other type arguments, so
        // both are unequal.
        if ((tuple = (obj as MessageEnvelope<T0, T1, T2>)) != null)
        {
            return EqualityComparer<T0>.Default.Equals(messageValue, tuple.messageValue)
                && EqualityComparer<T1>.Default.Equals(priorityValue, tuple.priorityValue)
                && EqualityComparer<T2>.Default.Equals(configurationValue, tuple.configurationValue);
        }

        return false;
    }

    /// <summary>
    ///  Метод генерирует хэш-код экземпляра
    /// </summary>
    /// <returns>
    ///  Сгенерированный код
    /// </returns>
    [DebuggerHidden]
    public override int GetHashCode()
    {
        // Each field's hash is combined by multiply and add in unchecked int arithmetic, so
        // overflow wraps around instead of throwing. Null fields hash through the default
        // comparer, which does not throw on null. Equal envelopes always give equal hashes because
        // the same three comparers are used as in Equals.
        return ((-196336105 + EqualityComparer<T0>.Default.GetHashCode(messageValue)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(priorityValue)) * -1521134295 + EqualityComparer<T2>.Default.GetHashCode(configurationValue);
    }

    /// <summary>
    ///  Метод предоставляет строковое представление элементов экземпляра класса
    /// </summary>
    /// <returns>
    ///  Рассчитанная строка
    /// </returns>
    [DebuggerHidden]
    public override string ToString()
    {
        object[] text = new object[3];
        int num = 0;
        T0 t = messageValue;
        // Null fields become null entries, which string.Format renders as empty text rather than
        // throwing.
        text[num] = (t != null) ? t.ToString() : null;
        int num2 = 1;
        T1 t2 = priorityValue;
        text[num2] = (t2 != null) ? t2.ToString() : null;
        int num3 = 2;
        T2 t3 = configurationValue;
        text[num3] = (t3 != null) ? t3.ToString() : null;
        // A null format provider means the current culture formats the three entries.
        return string.Format(null, "(Message = {0}, Priority = {1}, Configuration = {2})", text);
    }
}
