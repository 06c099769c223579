/*
 * Two typed list wrappers over CollectionBase hold the licensed features and key containers that
 * the key library reports. Most members pass through CollectionBase's List view, which runs its
 * validation hooks. AddRange is the exception and writes to InnerList directly. The feature list
 * can also be searched by feature number, and both lists build a plain-text form by walking their
 * items in stored order.
 */
namespace Aladdin.VendorCenter.HaspApi {

    /// <summary>
    /// 
    /// Description:
    /// 建立一个新的系列。System.Collections.CollectionBase.
    /// 
    /// </summary>
    public class HaspFeatureCollection : System.Collections.CollectionBase {
        /// <summary>
        /// 
        /// Description:
        /// 初始化类的一个新实例System.Collections.CollectionBase.
        /// 
        /// </summary>
        public HaspFeatureCollection() {
        }

        /// <summary>
        /// 
        /// Description:
        /// 添加项目从Aladdin.VendorCenter.HaspApi.HaspFeature[]collection.
        /// 类型:void
        /// 
        /// </summary>
        /// <param name="inFeatures">Aladdin.VendorCenter.HaspApi.HaspFeature[]collection.</param>
        public void AddRange( HaspFeature[] inFeatures ) {
            // Going straight to InnerList skips CollectionBase's OnValidate and OnInsert hooks, so
            // null entries in the array are stored as they are, while a null array throws
            // ArgumentNullException.
            this.InnerList.AddRange( inFeatures );
        }

        /// <summary>
        /// 
        /// Description:
        /// 附加一个项目到列表。
        /// 类型:int
        /// 
        /// </summary>
        /// <param name="inFeature">Aladdin.VendorCenter.HaspApi.HaspFeature.</param>
        /// <returns>新项目的索引。</returns>
        public int Add( HaspFeature inFeature ) {
            // The returned index is the count before the add, so adding to a list of two features
            // returns 2; a null feature is rejected by CollectionBase's default validation with
            // ArgumentNullException.
            return List.Add( inFeature );
        }

        /// <summary>
        /// 
        /// Description:
        /// 在项目插入到指定的位置的列表。
        /// 类型:void
        /// 
        /// </summary>
        /// <param name="inIndex">指数开始为零。</param>
        /// <param name="inFeature">Aladdin.VendorCenter.HaspApi.HaspFeature.</param>
        public void Insert( int inIndex, HaspFeature inFeature ) {
            // inIndex may range from 0 to Count inclusive, where Count appends at the end; any
            // other value throws ArgumentOutOfRangeException and later items shift up by one.
            List.Insert( inIndex, inFeature );
        }

        /// <summary>
        /// 
        /// Description:
        /// 删除特定的对象列表实例。
        /// 类型:void
        /// 
        /// </summary>
        /// <param name="inFeature">Aladdin.VendorCenter.HaspApi.HaspFeature.</param>
        public void Remove( HaspFeature inFeature ) {
            // CollectionBase removes only the first equal item and throws ArgumentException when
            // the feature is not in the list, so callers that are unsure should check Contains
            // first.
            List.Remove( inFeature );
        }

        /// <summary>
        /// 
        /// Description:
        /// 确定列表中包含一个特定的元素。
        /// 类型:bool
        /// 
        /// </summary>
        /// <param name="inFeature">Aladdin.VendorCenter.HaspApi.HaspFeature.</param>
        /// <returns>true元素()。</returns>
        public bool Contains( HaspFeature inFeature ) {
            // Matching uses the item's Equals method, so this answers whether this feature object
            // is present, not whether its feature number is; the int overload below does that.
            return List.Contains( inFeature );
        }

        /// <summary>
        /// 
        /// Description:
        /// 搜索指定的对象并返回第一次出现的从零开始的索引。
        /// 类型:int
        /// 
        /// </summary>
        /// <param name="inFeature">Aladdin.VendorCenter.HaspApi.HaspFeature.</param>
        /// <returns>从零开始的索引，未找到时为-1。</returns>
        public int IndexOf( HaspFeature inFeature ) {
            // Scans from the front with Equals and returns the first match, so a feature added
            // twice reports its lower index.
            return List.IndexOf( inFeature );
        }

        /// <summary>
        /// 
        /// Description:
        /// 复制整个列表到一个兼容的一维数组现有的对象 。
        /// 类型:void
        /// 
        /// </summary>
	    /// <param name="inIndex">索引开始为零。 </param>
	    /// <param name="inArray">Aladdin.VendorCenter.HaspApi.HaspFeature[]array.</param>
        public void CopyTo( HaspFeature[] inArray, int inIndex ) {
            // The target array needs room for Count items starting at inIndex; with three features
            // and inIndex 2, the array must be at least five long or an ArgumentException is
            // thrown.
            List.CopyTo( inArray, inIndex );
        }

        /// <summary>
        /// 
        /// Description:
        /// 访问会收集实例。
        /// 类型:Aladdin.VendorCenter.HaspApi.HaspFeature
        /// 
        /// </summary>
        /// <param name="inIndex">指数开始为零。</param>
        /// <returns>Aladdin.VendorCenter.HaspApi.HaspFeature.</returns>
        public HaspFeature this[int inIndex] {
            // The cast always holds for items added through this class, and an index outside 0 to
            // Count-1 throws ArgumentOutOfRangeException.
            get { return ( ( HaspFeature )List[ inIndex ] ); }
            // Assignment goes through List, so a null value is rejected by validation, unlike
            // AddRange.
            set { List[ inIndex ] = value; }
        }

        /// <summary>
        /// 
        /// Description:
        /// 重写:System.Object
        /// 类型:string
        /// 
        /// </summary>
        /// <returns>字符串行包含所有功能的特性ID。</returns>
        public override string ToString() {
		    System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (HaspFeature feature in List) {
			    // Every feature number is followed by a space, so features 1 and 5 give "1 5 "
			    // with a trailing space, and an empty list gives an empty string.
			    sb.AppendFormat("{0} ", feature.FeatureId);
            }
		    return sb.ToString();
	    }

        /// <summary>
        /// 
        /// Description:
        /// 咨询是否存在的特性ID。
        /// 类型:bool
        /// 
        /// </summary>
        /// <param name="inFeatureId">的特性ID。</param>
        /// <returns>true特性ID present()。</returns>
        public bool Contains( int inFeatureId ) {
	        // The integer argument selects this overload rather than the object overload above,
	        // and matching is by feature number alone.
	        bool found = false;
            foreach (HaspFeature feature in List) {
                if (feature.FeatureId == inFeatureId) {
                    found = true;
                    // The loop stops at the first feature with that number, since duplicates
                    // cannot change the answer; an empty list leaves found false.
                    break;
                }
            }
	        return found;
	    }
    }



    /// <summary>
    /// 
    /// Description:
    /// 建立一个新的系列。System.Collections.CollectionBase.
    /// 
    /// </summary>
    public class HaspContainerCollection : System.Collections.CollectionBase {
        /// <summary>
        /// 
        /// Description:
        /// 初始化类的一个新实例System.Collections.CollectionBase.
        /// 
        /// </summary>
        public HaspContainerCollection() {
        }

        /// <summary>
        /// 
        /// Description:
        /// 添加项目从Aladdin.VendorCenter.HaspApi.HaspContainer[]collection.
        /// 类型:void
        /// 
        /// </summary>
        /// <param name="inContainers">Aladdin.VendorCenter.HaspApi.HaspContainer[]collection.</param>
        public void AddRange( HaspContainer[] inContainers ) {
            // Like the feature collection, this bypasses CollectionBase validation, so null
            // containers in the array are stored and a null array throws ArgumentNullException.
            this.InnerList.AddRange( inContainers );
        }

        /// <summary>
        /// 
        /// Description:
        /// 附加一个项目到列表。
        /// 类型:int
        /// 
        /// </summary>
        /// <param name="inContainer">Aladdin.VendorCenter.HaspApi.HaspContainer.</param>
        /// <returns>新项目的索引。</returns>
        public int Add( HaspContainer inContainer ) {
            // Returns the new item's position, equal to the count before the call; null is
            // rejected with ArgumentNullException.
            return List.Add( inContainer );
        }

        /// <summary>
        /// 
        /// Description:
        /// 在项目插入到指定的位置的列表。
        /// 类型:void
        /// 
        /// </summary>
        /// <param name="inIndex">指数开始为零。</param>
        /// <param name="inContainer">Aladdin.VendorCenter.HaspApi.HaspContainer.</param>
        public void Insert( int inIndex, HaspContainer inContainer ) {
            List.Insert( inIndex, inContainer );
        }

        /// <summary>
        /// 
        /// Description:
        /// 删除特定的对象列表实例。
        /// 类型:void
        /// 
        /// </summary>
        /// <param name="inContainer">Aladdin.VendorCenter.HaspApi.HaspContainer.</param>
        public void Remove( HaspContainer inContainer ) {
            // Throws ArgumentException when no equal container is stored, and removes only the
            // first match otherwise.
            List.Remove( inContainer );
        }

        /// <summary>
        /// 
        /// Description:
        /// 确定列表中包含一个特定的元素。
        /// 类型:bool
        /// 
        /// </summary>
        /// <param name="inContainer">Aladdin.VendorCenter.HaspApi.HaspContainer.</param>
        /// <returns>true元素()。</returns>
        public bool Contains( HaspContainer inContainer ) {
            // Equality here is whatever Equals the container type uses, and no lookup by any key
            // field is offered for containers.
            return List.Contains( inContainer );
        }

        /// <summary>
        /// 
        /// Description:
        /// 搜索指定的对象并返回第一次出现的从零开始的索引。
        /// 类型:int
        /// 
        /// </summary>
        /// <param name="inContainer">Aladdin.VendorCenter.HaspApi.HaspContainer.</param>
        /// <returns>从零开始的索引，未找到时为-1。</returns>
        public int IndexOf( HaspContainer inContainer ) {
            return List.IndexOf( inContainer );
        }

        /// <summary>
        /// 
        /// Description:
        /// 复制整个列表到一个兼容的一维数组现有的对象 。
        /// 类型:void
        /// 
        /// </summary>
	    /// <param name="inIndex">索引开始为零。 </param>
	    /// <param name="inArray">Aladdin.VendorCenter.HaspApi.HaspContainer[]array.</param>
	    public void CopyTo( HaspContainer[] inArray, int inIndex ) {
		    // Copies all containers in list order into inArray from inIndex onward, which needs
		    // Count free slots from there.
		    List.CopyTo( inArray, inIndex );
	    }

        /// <summary>
        /// 
        /// Description:
        /// 访问会收集实例。
        /// 类型:Aladdin.VendorCenter.HaspApi.HaspContainer
        /// 
        /// </summary>
        /// <param name="inIndex">指数开始为零。</param>
        /// <returns>Aladdin.VendorCenter.HaspApi.HaspContainer.</returns>
	    public HaspContainer this[ int inIndex ] {
		    get { return ( ( HaspContainer )List[ inIndex ] ); }
		    // Setting through List runs validation, so null throws and the index must already
		    // exist.
		    set { List[ inIndex ] = value; }
	    }

        /// <summary>
        /// 
        /// Description:
        /// 重写:System.Object
        /// 类型:string
        /// 
        /// </summary>
        /// <returns>转换一个字符串行包含Containerlist应用程序列表。</returns>
        public override string ToString() {
            System.Text.StringBuilder line = new System.Text.StringBuilder();
            // The header ends with a line feed and each container also starts with one, so two
            // containers give the header, a blank line, then each container's own text on its own
            // line; an empty list gives only the header ending in "\n".
            line.AppendFormat("ContainerList contains {0} containers:\n", List.Count);
            foreach (HaspContainer container in List) {
                line.Append("\n");
                // Each line comes from the container's own ToString, so its layout decides the
                // rest of the output, and "\n" is used rather than the platform newline.
                line.Append(container.ToString());
            }
            return line.ToString ();
        }
    }
}
