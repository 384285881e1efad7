using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;

using System.Collections.Generic;

/// <summary>
/// Describes a user-defined object; children and a batch list can be nested through Filhos and
/// ListaUdos.
/// </summary>
public class Udo
{
    /// <summary>
    /// Table Name
    /// </summary>
    public string TableName { get; set; }

    /// <summary>
    /// Table Code
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Table Name
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Pode Cancelar Documento
    /// </summary>
    public BoYesNoEnum Cancel { get; set; }

    /// <summary>
    /// Pode fechar o documento
    /// </summary>
    public BoYesNoEnum Close { get; set; }

    /// <summary>
    /// Yes/no options passed on to the DI API as they are.
    /// </summary>
    public BoYesNoEnum CreateDefaultForm { get; set; }

    /// <summary>
    /// Pode Deletar o Documento
    /// </summary>
    public BoYesNoEnum Delete { get; set; }

    /// <summary>
    /// Pode Pesquisar o Documento
    /// </summary>
    public BoYesNoEnum Find { get; set; }

    public BoYesNoEnum YearTransfer { get; set; }

    public BoYesNoEnum ManageSeries { get; set; }

    /// <summary>
    /// Tipo da UDO
    /// </summary>
    public BoUDOObjType ObjectType { get; set; }

    /// <summary>
    /// Abre o documento em Form Nativo novo do SBO 9.3
    /// </summary>
    public BoYesNoEnum EnableEnhancedform { get; set; }

    /// <summary>
    /// Tabela do Documento Pai para criar como filho
    /// </summary>
    public string TabelaPai { get; set; }

    /// <summary>
    /// Holds a form file name or path; its use is not shown here.
    /// </summary>
    public string FromSrf { get; set; }

    /// <summary>
    /// Lista de UDOs - Cria em lote
    /// </summary>
    public List<Udo> ListaUdos { get; set; }

    /// <summary>
    /// Lista de Documentos que do documento principal
    /// </summary>
    public List<Udo> Filhos { get; set; }

    /// <summary>
    /// Campos de usuários da UDO
    /// </summary>
    public List<UserField> Fields { get; set; }
}
