/*
 * Represents one custom rating image with an optional threshold Value, which stays NaN until set.
 * While it belongs to a WebRatingImageCollection, it keeps a reference to that collection and uses
 * it to find its position. The ICollectionObject callbacks set this reference on add and clear it
 * on remove. CalculatedValue fills in unset values from neighbours by recursing back through
 * earlier items and looking forward to the next set value, then spreading the gap evenly. An item
 * added to a collection that already tracks view state starts tracking too and marks all its
 * stored keys dirty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.ComponentModel.Design;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Represents a single <see cref="WebRating"/> item that uses custom images.
    /// </summary>
    public class RatingImageItem : RatingBaseImage, ICollectionObject
    {
        #region Consts

        #region Property Ids
        private const string ValueID = "RI1";
        #endregion Property Ids

        #endregion		


        #region Variable Declarations

        private WebRatingImageCollection _ownerCollection = null;

        #endregion		


        #region Private Properties

        #region Index
        /// <summary>
        /// Position in the owning collection, or -1 while the item belongs to none; it is looked up
        /// again on each read.
        /// </summary>
        private int Index
        {
            get
            {
                if (_ownerCollection != null)
                    return _ownerCollection.IndexOf(this);
                else
                    return -1;
            }
        }

        #endregion Index

        #endregion Private Properties


        #region Public Properties

        #region CalculatedValue
        /// <summary>
        /// Gets the calculated Value based on settings in the collection.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public double CalculatedValue
        {
            get
            {
                // Outside a collection there are no neighbours, so the raw Value is returned,
                // which is NaN when unset.
                if (_ownerCollection != null)
                {
                    int nIndex = this.Index;
                    double dValue = this.Value;

                    if (Double.IsNaN(dValue))
                    {
                        // The lower bound is the rating's MinimumValue for the first item,
                        // otherwise the previous item's CalculatedValue. That call recurses back
                        // through every unset earlier item each time.
                        double dMinValue = (nIndex == 0) ? ((WebRating)_ownerCollection.Owner).MinimumValue : _ownerCollection[nIndex - 1].CalculatedValue;


                        double dMaxValue = Double.NaN;
                        double dMaxIndex = -1;
                        // Finds the nearest later item with a set Value; the loop stops at the
                        // first one.
                        for (int i = nIndex + 1; i < _ownerCollection.Count; i++)
                        {
                            if (!Double.IsNaN(_ownerCollection[i].Value))
                            {
                                dMaxValue = _ownerCollection[i].Value;
                                dMaxIndex = i;
                                break;
                            }
                        }

                        // With no later set value, each unset item steps up by 1. With
                        // MinimumValue 0 and two unset items, the results are 1 and 2.
                        if (Double.IsNaN(dMaxValue))
                            return dMinValue + 1;
                        else
                        {
                            // The gap from the lower bound to the next set value is split evenly
                            // over the steps between them. With MinimumValue 0 and Values NaN,
                            // NaN, 6, item 0 gets a range of 2-(-1)=3 and a value of 6/3+0=2. Item
                            // 1 gets a range of 2-0=2 and a value of (6-2)/2+2=4, giving 2, 4, 6.
                            double dIndexRange = dMaxIndex - (nIndex - 1);
                            return (dMaxValue - dMinValue) / dIndexRange + dMinValue;
                        }
                    }
                    else
                        return dValue;
                }
                else
                    return this.Value;
            }
        }
        #endregion CalculatedValue

        #region Value
        /// <summary>
        /// Gets or sets the threshold value of the RatingImageItem.
        /// </summary>
        [DefaultValue(Double.NaN)]
        [LocalizedDescription("LD_WR_P_CustomValue")]
        [NotifyParentProperty(true)]
        public double Value
        {
            get
            {
                return GetValue(ValueID, Double.NaN);
            }
            set
            {
                this.SetValue(ValueID, value);
            }
        }

        #endregion Value

        #endregion Public Properties

        #region Public Methods

        #region ToString
        /// <summary>
        /// Overriden ToString method
        /// </summary>
        /// <returns>Rating Image item</returns>
        public override string ToString()
        {
            return SR.GetString("LD_WR_RatingImageItem");
        }

        #endregion ToString

        #endregion Public Methods

        #region ICollectionObject Members

        string ICollectionObject.GetObjectType()
        {
            // Returns the full type name with dots replaced by tildes, so A.B.C becomes A~B~C.
            return this.GetType().FullName.Replace('.', '~');
        }

        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            // The link is cleared only when the notifying collection is the current owner, so
            // removal from another collection keeps it.
            if (_ownerCollection == owner)
                _ownerCollection = null;
        }

        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            // An existing owner is kept, and the item links to the new collection only when it has
            // none. The as cast leaves the owner null for a collection of another type.
            if (_ownerCollection == null)
                _ownerCollection = owner as WebRatingImageCollection;

            // Once the collection tracks view state, marking every stored key dirty makes the
            // item's current values part of the saved view state, not just later changes.
            if (((IStateManager)owner).IsTrackingViewState)
            {
                this.TrackViewState();
                ((ICollectionObject)this).SetDirty();
            }
        }

        void ICollectionObject.SetDirty()
        {
            ICollection keys = this.ViewState.Keys;

            foreach (string key in keys)
                this.ViewState.SetItemDirty(key, true);
        }

        int ICollectionObject.Index
        {
            get
            {
                if (_ownerCollection != null)
                    return _ownerCollection.IndexOf(this);
                else
                    return -1;
            }
        }
        #endregion ICollectionObject Members
    }
}
