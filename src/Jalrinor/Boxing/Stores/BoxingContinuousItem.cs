/*
 * Two abstract store item bases, one continuous and one immediate. Each carries a Props record and
 * exposes it through IProps, which lets BoxingStore cast any item to IProps to reach its price,
 * currency and ownership data.
 */
using UnityEngine;
using Jalrinor.Boxing.Stores;
using Jalrinor.Excel.Json;
using Jalrinor.Events;
using Jalrinor.Stores;
using Jalrinor.Excel;
using Jalrinor.Boxing.Utils;

namespace Jalrinor.Boxing.Stores
{
    public abstract class BoxingContinuousItem : ContinuousItem, IProps
    {
        /// <summary>
        /// Set by BoxingStore.NewStoreItem through SetProps right after reflection creates the
        /// item.
        /// </summary>
        public Props prop;
        protected BoxingContinuousItem()
            : base()
        {
        }
        public virtual Props GetProps()
        {
            return this.prop;
        }
        public virtual void SetProps(Props prop)
        {
            this.prop = prop;
        }
    }
    public abstract class BoxingImmediateItem : ImmediateItem, IProps
    {
        public Props prop;
        protected BoxingImmediateItem()
            : base()
        {

        }
        public virtual Props GetProps()
        {
            return this.prop;
        }
        public virtual void SetProps(Props prop)
        {
            this.prop = prop;
        }
    }

}
