/*
 * Concrete gallery component that adds nothing beyond AbsUIGallery.
 */
using UnityEngine;

public class UIGallery : AbsUIGallery {

}
