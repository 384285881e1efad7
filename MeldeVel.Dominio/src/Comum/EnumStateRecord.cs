/*
 * Tracks a record's persistence state, with several alias names per value.
 */
namespace MeldeVel.Dominio.Comum
{
    public enum EnumStateRecord
    {
        /// <summary>
        /// eNenhum is -1, so the default value 0 is eDatabase, not eNenhum.
        /// </summary>
        eNenhum = -1,
        eDatabase = 0,
        eAdd = 1,
        eUpdate = 2,
        eRemove = 3,
        srNone = eNenhum,
        srAdd = eAdd,
        Adicionar = eAdd,
        srUpdate = eUpdate,
        srRemove = eRemove,
        Excluir = eRemove
    }
}
