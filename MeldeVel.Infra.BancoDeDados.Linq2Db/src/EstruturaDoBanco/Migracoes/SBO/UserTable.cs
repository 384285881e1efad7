namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

using SAPbobsCOM;

public class UserTable
{
    /// <summary>
    /// Table Name
    /// </summary>
    private string _tableName;

    public string TableName
    {
        get { return _tableName; }
        set
        {
            // Names over 19 characters throw, before anything is sent to the DI API.
            if(value.Length > 19 )
                throw new System.Exception("Nome de tabela não pode ser superior a 19 caracteres");
            _tableName = value;
        }
    }

    /// <summary>
    /// Table Description
    /// </summary>
    public string TableDescription { get; set; }

    /// <summary>
    /// Table Type Document or Master
    /// </summary>
    public BoUTBTableType TableType { get; set; }
}
