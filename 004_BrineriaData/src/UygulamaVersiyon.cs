/*
 * SqlSugar entity with three nullable, length-limited text columns, a DateTime and a bool, each a
 * property over a private field; anything else comes from BaseModel.
 */
using Brineria.Data.Araclar;
using SqlSugar;
using System;

namespace Brineria.Data
{
    public class UygulamaVersiyon : BaseModel, IBaseModel
    {
        public UygulamaVersiyon()
        {
            // ctor
        }

        string _Version;
        string _UygulamaAdi;
        string _BilgisayarAdi;
        DateTime _GuncellemeTarihi;
        bool _YeniVersion;

        /// <summary>
        /// Length sets the column width SqlSugar uses when it creates the table, here 10
        /// characters; IsNullable lets the column hold null.
        /// </summary>
        [SugarColumn(Length = 10, IsNullable = true)]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string UygulamaAdi
        {
            get { return _UygulamaAdi; }
            set { _UygulamaAdi = value; }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string BilgisayarAdi
        {
            get { return _BilgisayarAdi; }
            set { _BilgisayarAdi = value; }
        }

        /// <summary>
        /// No attribute, so the column takes SqlSugar's defaults and is not nullable; an unset
        /// value is DateTime.MinValue.
        /// </summary>
        public DateTime GuncellemeTarihi
        {
            get { return _GuncellemeTarihi; }
            set { _GuncellemeTarihi = value; }
        }

        public bool YeniVersion
        {
            get { return _YeniVersion; }
            set { _YeniVersion = value; }
        }

    }

}
