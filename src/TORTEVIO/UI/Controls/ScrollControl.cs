/*
 * Lays out a vertical scrolling list inside a ScrollRect and keeps only a pool of row objects near
 * the viewport active. The hierarchy is taken from this object: its first child is the viewport
 * and the viewport's first child is the content, which holds an optional fixed item above and
 * below a run of equal-height rows. FirstUpdate sizes the content and places the fixed items and
 * pooled rows on the first call and whenever the data count changes. UpdateScrollControl calls
 * FirstUpdate, then finds the row index at the viewport, grows the pool through the
 * CreateScrollGrowItem hook, activates rows around that window, refreshes them through
 * OnUpdateScroll and hides rows further out. CreateItem clones the hidden GrowItem template and
 * appends it to the pool, and item sizes are measured once and cached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TORTEVIO.UI.K;
using TORTEVIO.T;
using TORTEVIO.UI;


namespace TORTEVIO.UI.Controls
{
    public class ScrollControl : SIPanelControl
    {

        public ScrollControl()
        {

        }

        /// <summary>
        /// Extra rows kept active on each side of the visible window. With a 300-high viewport and
        /// 50-high rows, rows up to 6 + 2 past the top index are created, and two rows before that
        /// index stay active.
        /// </summary>
        private const int VisibleBufferCount = 2;

        private GameObject _viewPort = null;
        public GameObject ViewPort
        {
            get
            {
                // Resolved on first access and cached. While the object has no children it stays
                // null and is looked up again on the next access.
                if (_viewPort == null && transform.childCount > 0)
                {
                    //... transform의 첫번째 child
                    _viewPort = transform.GetChild(0).gameObject;
                }
                return _viewPort;
            }
        }

        private GameObject _content = null;
        public GameObject Content
        {
            get
            {
                // Depends on ViewPort and is cached the same way, so the content is always the
                // viewport's first child at the time of the first successful lookup.
                if (_content == null && ViewPort != null && ViewPort.transform.childCount > 0)
                {
                    //..//viewPort.transform의 첫번째 child
                    _content = ViewPort.transform.GetChild(0).gameObject;
                }
                return _content;
            }
        }

        private GameObject _fixedUpperItemGameObject = null;
        public GameObject FixedUpperItemGameObject
        {
            get
            {
                if (_fixedUpperItemGameObject == null && Content != null && Content.transform.childCount > 0)
                {
                    // The scan does not stop at a match, so if several children share the name,
                    // the last one is cached. GrowItem and FixedBottomItem below are found the
                    // same way.
                    for (int i = 0; i < Content.transform.childCount; i++)
                    {
                        Transform go = Content.transform.GetChild(i);
                        if (go.name == "FixedUpperItem")
                        {
                            _fixedUpperItemGameObject = Content.transform.GetChild(i).gameObject;
                        }
                    }
                }
                return _fixedUpperItemGameObject;
            }
        }

        private GameObject _growItemGameObject = null;
        public GameObject GrowItemGameObject
        {
            get
            {
                if (_growItemGameObject == null && Content != null && Content.transform.childCount > 0)
                {
                    for (int i = 0; i < Content.transform.childCount; i++)
                    {
                        Transform go = Content.transform.GetChild(i);
                        if (go.name == "GrowItem")
                        {
                            _growItemGameObject = Content.transform.GetChild(i).gameObject;
                        }
                    }
                }
                return _growItemGameObject;
            }
        }

        private GameObject _fixedBottomItemGameObject = null;
        public GameObject FixedBottomItemGameObject
        {
            get
            {
                if (_fixedBottomItemGameObject == null && Content != null && Content.transform.childCount > 0)
                {
                    for (int i = 0; i < Content.transform.childCount; i++)
                    {
                        Transform go = Content.transform.GetChild(i);
                        if (go.name == "FixedBottomItem")
                        {
                            _fixedBottomItemGameObject = Content.transform.GetChild(i).gameObject;
                        }
                    }
                }
                return _fixedBottomItemGameObject;
            }
        }

        private ScrollRect _scrollRect = null;
        public ScrollRect ScrollRect
        {
            get
            {
                // Looked up on this object only. If there is no ScrollRect it stays null, and
                // FocusGrowItemToCenter's StopMovement call would then throw.
                if (_scrollRect == null)
                {
                    _scrollRect = gameObject.GetComponent<ScrollRect>();
                }
                return _scrollRect;
            }
        }

        /// <summary>
        /// -1 marks a size not yet measured. A missing object caches 0, so the layout code skips
        /// it. The value is read from sizeDelta once, so later resizes of the item are not seen;
        /// the other size properties below follow the same scheme.
        /// </summary>
        private float _fixedUpperItemWidth = -1;
        private float FixedUpperItemWidth
        {
            get
            {
                if (_fixedUpperItemWidth == -1)
                {
                    GameObject go = FixedUpperItemGameObject;
                    if (go == null)
                    {
                        _fixedUpperItemWidth = 0;
                    }
                    else
                    {
                        _fixedUpperItemWidth = FixedUpperItemGameObject.GetComponent<RectTransform>().sizeDelta.x;
                    }
                }
                return _fixedUpperItemWidth;
            }
        }

        private float _fixedUpperItemHeight = -1;
        /// <summary>
        /// Every row's position is pushed down by this height, both in FirstUpdate and in
        /// CreateItem.
        /// </summary>
        public float FixedUpperItemHeight
        {
            get
            {
                if (_fixedUpperItemHeight == -1)
                {
                    GameObject go = FixedUpperItemGameObject;
                    if (go == null)
                    {
                        _fixedUpperItemHeight = 0;
                    }
                    else
                    {
                        _fixedUpperItemHeight = FixedUpperItemGameObject.GetComponent<RectTransform>().sizeDelta.y;
                    }
                }
                return _fixedUpperItemHeight;
            }
        }

        private float _growItemWidth = -1;
        private float GrowItemWidth
        {
            get
            {
                if (_growItemWidth == -1)
                {
                    GameObject go = GrowItemGameObject;
                    if (go == null)
                    {
                        _growItemWidth = 0;
                    }
                    else
                    {
                        _growItemWidth = GrowItemGameObject.GetComponent<RectTransform>().sizeDelta.x;
                    }
                }
                return _growItemWidth;
            }
        }


        /// <summary>
        /// Data count from the last FirstUpdate that got past its early return. It is reset to 0
        /// when the list is null or empty.
        /// </summary>
        private int _maxGrowItem = 0;
        public int MaxGrowItem
        {
            get
            {
                return _maxGrowItem;
            }
        }

        private float _growItemHeight = -1;
        /// <summary>
        /// Row pitch for all index and position math. Every row is treated as exactly this height.
        /// </summary>
        public float GrowItemHeight
        {
            get
            {
                if (_growItemHeight == -1)
                {
                    GameObject go = GrowItemGameObject;
                    if (go == null)
                    {
                        _growItemHeight = 0;
                    }
                    else
                    {
                        _growItemHeight = GrowItemGameObject.GetComponent<RectTransform>().sizeDelta.y;
                    }
                }
                return _growItemHeight;
            }
        }

        private float _fixedBottomItemWidth = -1;
        private float FixedBottomItemWidth
        {
            get
            {
                if (_fixedBottomItemWidth == -1)
                {
                    GameObject go = FixedBottomItemGameObject;
                    if (go == null)
                    {
                        _fixedBottomItemWidth = 0;
                    }
                    else
                    {
                        _fixedBottomItemWidth = FixedBottomItemGameObject.GetComponent<RectTransform>().sizeDelta.x;
                    }
                }
                return _fixedBottomItemWidth;
            }
        }

        private float _fixedBottomItemHeight = -1;
        private float FixedBottomItemHeight
        {
            get
            {
                if (_fixedBottomItemHeight == -1)
                {
                    GameObject go = FixedBottomItemGameObject;
                    if (go == null)
                    {
                        _fixedBottomItemHeight = 0;
                    }
                    else
                    {
                        _fixedBottomItemHeight = FixedBottomItemGameObject.GetComponent<RectTransform>().sizeDelta.y;
                    }
                }
                return _fixedBottomItemHeight;
            }
        }

        /// <summary>
        /// Set by the first FirstUpdate call and never cleared in this class. FocusGrowItemToCenter
        /// does nothing until it is set.
        /// </summary>
        private bool _isSetting = false;
        public bool IsSetting
        {
            get { return _isSetting; }
        }


        /// <summary>
        /// Returns true only when it lays out: on the first call, or on any call whose count
        /// differs from MaxGrowItem. A null or empty list still marks setup as done, resets
        /// MaxGrowItem to 0 and returns false without touching the layout.
        /// </summary>
        public bool FirstUpdate(IList growItems)
        {
            if (_isSetting == true && growItems != null && growItems.Count == MaxGrowItem)
            {
                return false;
            }
            _isSetting = true;

            _maxGrowItem = 0;

            bool visible = growItems != null && growItems.Count > 0;
            if (!visible)
            {
                return false;
            }

            _maxGrowItem = growItems.Count;

            // Example: 10 rows of height 50 with a 100-high upper item and a 40-high bottom item
            // give 10*50 + 100 + 40 = 640.
            float contentHeight = MaxGrowItem * GrowItemHeight + FixedUpperItemHeight + FixedBottomItemHeight;//.. Content의 높이 정함
            RectTransform contentRectTransform = Content.transform as RectTransform;
            contentRectTransform.sizeDelta = new Vector2(contentRectTransform.sizeDelta.x, contentHeight);


            // y walks down from the content top at 0 in local units. Each fixed item is centered
            // half its own height below the current y.
            float y = 0;
            if (FixedUpperItemHeight > 0)
            {
                RectTransform fixedUpperItemRectTransfrom = FixedUpperItemGameObject.transform as RectTransform;
                fixedUpperItemRectTransfrom.localPosition = new Vector3(0, y - fixedUpperItemRectTransfrom.sizeDelta.y * 0.5f, 0);
                y -= fixedUpperItemRectTransfrom.sizeDelta.y;
            }

            //..growItem 영역만큼 내림
            y -= GrowItemHeight * MaxGrowItem;

            // Skipping the row block puts the bottom item right under the last row. With the
            // numbers above, it is centered at -100 - 500 - 20 = -620.
            if (FixedBottomItemHeight > 0)
            {
                RectTransform fixedBottomItemTransform = FixedBottomItemGameObject.transform as RectTransform;
                fixedBottomItemTransform.localPosition = new Vector3(0, y - fixedBottomItemTransform.sizeDelta.y * 0.5f, 0);
                y -= fixedBottomItemTransform.sizeDelta.y;
            }

            // Moves rows already in the pool to match the new upper offset. Slot i is centered at
            // -upper - i*rowH - rowH/2, so i = 2 gives -100 - 100 - 25 = -225. Hiding pool rows
            // beyond the data count is left to UpdateScrollControl.
            for (int i = 0; i < GrowItems.Count; ++i)
            {
                IScrollItem v = GrowItems[i];
                float yPos = -FixedUpperItemHeight - GrowItemHeight * i - GrowItemHeight * 0.5f;
                v.GameObject.transform.localPosition = new Vector3(0, yPos, v.GameObject.transform.localPosition.z);
                v.GameObject.transform.localScale = Vector3.one;
            }

            // When the list has shrunk, caps the content's y so the viewport center cannot pass
            // the content's end. A 640-high content and a 300-high viewport give a cap of 640 -
            // 150 = 490.
            float minYPos = ViewPortHeight * 0.5f;
            float maxYPos = ContentHeight - minYPos;
            if (Content.transform.localPosition.y > maxYPos)
            {
                Vector3 lp = Content.transform.localPosition;
                Content.transform.localPosition = new Vector3(lp.x, maxYPos, lp.z);
            }


            return true;

        }

        /// <summary>
        /// Returns FirstUpdate's result, which tells whether a full relayout happened on this call.
        /// With no data, the whole control is deactivated and no rows are touched.
        /// </summary>
        public bool UpdateScrollControl(IList growItems)
        {
            //!!! 아이템들을 정리하면서 이 코드에서 할당되는 가비지 발생하지 않도록 주의 !!!


            bool isFirstUpdate = FirstUpdate(growItems);

            bool visible = growItems != null && growItems.Count > 0;
            if (this.gameObject.activeSelf != visible)
            {
                this.gameObject.SetActive(visible);
            }
            if (!visible)
            {
                return isFirstUpdate;
            }


            //.. viewPort의 중앙이 어느 item에 인덱스에 있는지 구한다.
            float minYPos = ViewPortHeight * 0.5f;//...ViewPort 절반 높이
            // Content y grows as the list scrolls down. At y equal to half the viewport height,
            // the lowest value FocusGrowItemToCenter sets, this offset is 0.
            float calMinYPos = (this.Content.transform.localPosition.y - minYPos);

            // The cast truncates, so a partly scrolled row counts toward the lower index: 299 / 50
            // gives 5.
            int cellIndex = (int)(calMinYPos / GrowItemHeight);//...itemsize = 50, yPos  = 275, result = 5

            //.. numberOfCell = ceil(ViewPortHeight / itemHeight) 으로 화면에 나타날 수 있는 cell 갯수 구함
            int numberOfCell = (int)System.Math.Ceiling((float)ViewPortHeight / (float)GrowItemHeight);


            // A negative offset from pulling past the top would otherwise give an index before the
            // first row.
            if (cellIndex < 0)
            {
                cellIndex = 0;
            }
            // Pool target is the window plus the trailing buffer, capped at the data count:
            // cellIndex 5, 6 cells, buffer 2 and 20 items give 13. The pool only grows here,
            // because a larger pool makes createCnt negative. The count rises only if the
            // CreateScrollGrowItem override adds to GrowItems, as CreateItem does.
            int toIndex = System.Math.Min(cellIndex + numberOfCell + VisibleBufferCount, this.MaxGrowItem);
            {
                //..부족한 item 생성
                int createCnt = (toIndex - GrowItems.Count);
                for (int i = 0; i < createCnt; i++)
                {
                    CreateScrollGrowItem();
                }
            }


            // Rows at or past the data count are never activated or refreshed here, even when the
            // pool is larger.
            int showItemCnt = System.Math.Min(growItems.Count, GrowItems.Count);

            // After a relayout, hides surplus pool rows. The scan stops at the first inactive row,
            // so it relies on the active rows forming one contiguous run.
            if (isFirstUpdate == true)
            {
                for (int i = showItemCnt; i < GrowItems.Count; i++)
                {
                    IScrollItem v = GrowItems[i];
                    if (v.GameObject.activeSelf)
                    {
                        v.GameObject.SetActive(false);
                        continue;
                    }
                    break;
                }
            }


            // Example: cellIndex 5, 6 cells and 20 rows shown give toIdx 5 and fromIdx 11. Rows 3
            // to 12 are activated and rows from 5 upward get OnUpdateScroll, while rows 3 and 4
            // are buffer rows that are activated without a refresh.
            int toIdx = cellIndex;
            int fromIdx = System.Math.Min(showItemCnt, cellIndex + numberOfCell);
            int i0 = System.Math.Max(0, toIdx - VisibleBufferCount);
            for (int i = i0, e = System.Math.Min(showItemCnt, fromIdx + VisibleBufferCount); i < e; i++)
            {
                IScrollItem v = GrowItems[i];
                if (v.GameObject.activeSelf == false)
                {
                    v.GameObject.SetActive(true);
                }
                bool isShowAtScreen = i >= toIdx && i < (toIdx + fromIdx);
                if (isShowAtScreen == true)
                {
                    OnUpdateScroll(v, i, isShowAtScreen);
                }
            }




            // Walks back from the row just before the leading buffer and hides active rows until
            // it meets an inactive one; with toIdx 5 it starts at row 2. When toIdx is 2 or less,
            // j0 is negative and the loop does not run.
            int j0 = toIdx - VisibleBufferCount - 1;
            for (int i = j0; i >= 0; i--)
            {
                IScrollItem v = GrowItems[i];
                if (v.GameObject.activeSelf == true)
                {
                    v.GameObject.SetActive(false);
                    continue;
                }
                break;
            }

            // Same early-stopping sweep on the trailing side. It starts at fromIdx +
            // VisibleBufferCount + 1, which is 14 in the example, and runs to the end of the pool.
            int k0 = fromIdx + VisibleBufferCount + 1;
            for (int i = k0, e = GrowItems.Count; i < e; i++)
            {
                IScrollItem v = GrowItems[i];
                if (v.GameObject.activeSelf == true)
                {
                    v.GameObject.SetActive(false);
                    continue;
                }
                break;
            }

            return isFirstUpdate;
        }

        /// <summary>
        /// Scrolls so the row at index sits at the viewport center, clamped to the scrollable
        /// range. It then stops the ScrollRect's inertia so leftover velocity does not move the
        /// content away. Does nothing before the first FirstUpdate or for an index outside the
        /// data.
        /// </summary>
        public void FocusGrowItemToCenter(IList growItems, int index)
        {
            if (_isSetting == false)
            {
                return;
            }

            bool visible = growItems != null && growItems.Count > 0;
            if (visible == false || index < 0 || index >= growItems.Count)
            {
                return;
            }

            //.. scrollrect content를 focus를 원하는 _growItems의 grow item 위치에 오도록 한다.
            //viewPort 절대값
            float minYPos = this.ViewPortHeight * 0.5f;
            // Row center measured from the top of the row block: index 10 with 50-high rows gives
            // 525. With a 300-high viewport and a 640-high content it is clamped into the range
            // 150 to 490, which gives 490.
            float calYPos = GrowItemHeight * index + GrowItemHeight * 0.5f;
            calYPos = System.Math.Max(calYPos, minYPos);//.. 양수
            float maxYPos = this.ContentHeight - minYPos;
            // For content shorter than the viewport the bound can drop below the minimum. Content
            // 200 and viewport 300 give 50, which is raised to 300.
            maxYPos = System.Math.Max(ViewPortHeight, maxYPos);
            calYPos = System.Math.Min(calYPos, maxYPos);//.. max scroll y 값 구한 후 (max, min) 사이로 제한

            Vector3 lp = this.Content.transform.localPosition;
            this.Content.transform.localPosition = new Vector3(lp.x, calYPos, lp.z);

            ScrollRect.StopMovement();
        }


        /// <summary>
        /// Pool of row wrappers in creation order. A row's position in this list equals the index
        /// CreateItem gave it and the slot FirstUpdate places it at.
        /// </summary>
        private List<IScrollItem> _growItems = null;
        public List<IScrollItem> GrowItems
        {
            get
            {
                if (_growItems == null)
                {
                    _growItems = new List<IScrollItem>();
                }
                return _growItems;
            }
        }
        /// <summary>
        /// Only the vertical case is positioned by Init_Inner.
        /// </summary>
        public ScrollDirection ScrollDirection;

        /// <summary>
        /// Always returns an empty range from 0 to 0.
        /// </summary>
        public global::Utl.Common.Range ShowControlRange()
        {
            return new global::Utl.Common.Range()
            {
                Begin = 0,
                End = 0,
            };
        }

        /// <summary>
        /// The RectTransform is cached on first use, but the sizes are read from sizeDelta on every
        /// access, unlike the cached item sizes above.
        /// </summary>
        private RectTransform ContentRectTransform = null;
        public float ContentWidth
        {
            get
            {
                if (ContentRectTransform == null)
                {
                    ContentRectTransform = Content.GetComponent<RectTransform>();
                }
                return ContentRectTransform.sizeDelta.x;
            }
        }
        public float ContentHeight
        {
            get
            {
                if (ContentRectTransform == null)
                {
                    ContentRectTransform = Content.GetComponent<RectTransform>();
                }
                return ContentRectTransform.sizeDelta.y;
            }
        }

        private RectTransform ViewPortRectTransform = null;
        public float ViewPortWidth
        {
            get
            {
                if (ViewPortRectTransform == null)
                {
                    ViewPortRectTransform = ViewPort.GetComponent<RectTransform>();
                }
                return ViewPortRectTransform.sizeDelta.x;
            }
        }
        public float ViewPortHeight
        {
            get
            {
                if (ViewPortRectTransform == null)
                {
                    ViewPortRectTransform = ViewPort.GetComponent<RectTransform>();
                }
                return ViewPortRectTransform.sizeDelta.y;
            }
        }

        /// <summary>
        /// Virtual hooks that return null here for subclasses to override. This class does not call
        /// them itself.
        /// </summary>
        public virtual System.Type GrowItemKeysType()
        {
            return null;
        }

        public virtual System.Type GrowItemType()
        {
            return null;
        }

        public virtual string[] GrowItemKeysText
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Clones the GrowItem template into Content and appends it to the pool at the next slot.
        /// Init_Inner hides the template, so the clone is activated explicitly.
        /// </summary>
        public TScrollItem CreateItem<TScrollItem>() where TScrollItem : IScrollItem, new()
        {
            GameObject item = UnityEngine.Object.Instantiate(GrowItemGameObject);
            TScrollItem _item = new TScrollItem();
            item.SetActive(true);
            item.transform.SetParent(Content.transform);
            // Reading GrowItems here also creates the list, so _growItems is not null when Add
            // runs on the next line.
            _item.SetIndex(GrowItems.Count);
            _growItems.Add(_item);
            // Count already includes the new row, so Count - 1 is its slot. The third row, with a
            // 100-high upper item and 50-high rows, is centered at -100 - 100 - 25 = -225.
            float yPos = -FixedUpperItemHeight - GrowItemHeight * (GrowItems.Count - 1) - GrowItemHeight * 0.5f;
            item.transform.localPosition = new Vector3(0, yPos, item.transform.localPosition.z);
            // SetParent keeps the world transform, which can change the local scale under
            // Content's scale. Resetting it keeps rows unscaled relative to Content.
            item.transform.localScale = Vector3.one;
            _item.GameObject = item;
            return _item;
        }

        /// <summary>
        /// Trims or fills the pool to one screen of rows plus the buffer. A 300-high viewport with
        /// 50-high rows gives 6 + 2 = 8.
        /// </summary>
        public void MakeGrowItemsLengthDefault()
        {
            if (GrowItems == null)
            {
                return;
            }
            int visibleItemCnt = (int)System.Math.Ceiling((float)ViewPortHeight / (float)GrowItemHeight) + VisibleBufferCount;
            int end = GrowItems.Count;
            if (end > visibleItemCnt)
            {
                // Destroys the extra rows' objects, nulls their slots and then removes all of them
                // in one RemoveAll pass. The first visibleItemCnt rows keep their order.
                for (int i = visibleItemCnt; i < end; i++)
                {
                    IScrollItem v = GrowItems[i];
                    GameObject.Destroy(v.GameObject);
                    GrowItems[i] = null;
                }
                GrowItems.RemoveAll(v => v == null);
            }
            else if (end < visibleItemCnt)
            {
                // Relies on each CreateScrollGrowItem call adding one row to GrowItems.
                for (int i = end, e = visibleItemCnt; i < e; i++)
                {
                    CreateScrollGrowItem();
                }
            }
        }

        /// <summary>
        /// Empty here. UpdateScrollControl and MakeGrowItemsLengthDefault call it once per missing
        /// row and rely on the override to grow the pool by one.
        /// </summary>
        protected virtual void CreateScrollGrowItem()
        {

        }

        /// <summary>
        /// Called on every UpdateScrollControl call for each row in the refreshed range, with the
        /// row's data index. The base does nothing.
        /// </summary>
        protected virtual void OnUpdateScroll(IScrollItem scrollGrowItem, int listIndex, bool isShowAtScreen)
        {

        }

        /// <summary>
        /// The fixed-item type hooks return IScrollItem by default, while the key hooks return
        /// null.
        /// </summary>
        public virtual System.Type FixedUpperItemKeysType()
        {
            return null;
        }

        public virtual System.Type FixedUpperItemType()
        {
            return typeof(IScrollItem);
        }

        public virtual string[] FixedUpperItemKeysText
        {
            get
            {
                return null;
            }
        }

        public virtual System.Type FixedBottomItemKeysType()
        {
            return null;
        }

        public virtual System.Type FixedBottomItemType()
        {
            return typeof(IScrollItem);
        }

        public virtual string[] FixedBottomItemKeysText
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// An index outside the pool throws, and an item of another type yields null through the as
        /// cast.
        /// </summary>
        public TScrollItem GetItemByIndex<TScrollItem>(int index) where TScrollItem : IScrollItem
        {
            return _growItems[index] as TScrollItem;
        }

        protected override ControlType InnerGetControlType()
        {
            return ControlType.Scroll;
        }

        /// <summary>
        /// Hides the GrowItem template so only its clones are seen. For a vertical list it places
        /// the upper item's top edge half the content height above Content's origin: with a
        /// 640-high content and a 100-high upper item, y = 320 - 50 = 270.
        /// </summary>
        protected override void Init_Inner()
        {
            if (GrowItemGameObject != null)
            {
                GrowItemGameObject.gameObject.SetActive(false);
            }

            if (FixedUpperItemGameObject != null)
            {
                float xPos = 0;
                float yPos = 0;
                if (ScrollDirection == ScrollDirection.Verical)
                {
                    yPos = -(FixedUpperItemHeight * 0.5f) + ContentHeight * 0.5f;
                }
                else
                {
                    Debug.Log("구현 예정");
                }
                FixedUpperItemGameObject.transform.localPosition = new Vector3(xPos, yPos, 0);
            }
        }
    }
}
