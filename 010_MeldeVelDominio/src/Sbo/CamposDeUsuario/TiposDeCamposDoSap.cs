namespace MeldeVel.Dominio.Sbo.CamposDeUsuario
{
    /// <summary>
    /// Names match the ERP field type names so they can be mapped by name.
    /// </summary>
    public enum TiposDeCamposDoSap
    {
        db_Alpha,
        db_Memo, 
        db_Numeric,
        db_Date, 
        db_Float
    }

    /// <summary>
    /// st_None is 0; the other values are the ERP sub-type codes and must not be renumbered.
    /// </summary>
    public enum SubTiposDeCamposDoSap
    {
        st_None,
        st_Phone = 35,
        st_Percentage = 37,
        st_Address = 63,
        st_Link = 66,
        st_Image = 73,
        st_Measurement = 77,
        st_Price = 80,
        st_Quantity = 81,
        st_Rate = 82,
        st_Sum = 83,
        st_Time = 84
    }
}
