namespace MeldeVel.Dominio.Comum.Enumeradores
{
    /// <summary>
    /// One value of an enum T with its description, as ITodosOsEnumeradores lists them.
    /// </summary>
    public class BaseParaEnumerador<T>
    {
        public T ID { get; set; }
        public string Description { get; set; }
    }
}
